/*
 * Holds one member row's cell id, head path, name, state text and click callback in
 * MemaberItemData. MemberItem looks up its child widgets in Awake, so Awake must run before
 * SetData. SetData then binds the invitation button to the callback, stores the cell id, loads the
 * head sprite and fills the name and state labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MemaberItemData
{
	public int cellID;
	public string headPath;
	public BackFunc clickCall;
	public string name;
	public string state;

	public MemaberItemData (int cellID, string img, string name, string state, BackFunc call)
	{
		this.cellID = cellID;
		headPath = img;
		clickCall = call;
		this.name = name;
		this.state = state;
	}
}

public class MemberItem : MonoBehaviour
{
	Image headImg;
	Text memberName;
	Text stateText;
	Button invitationBtn;
	/// <summary>
	/// Holds the cellID of the most recent data, so callers can tell which row this item shows.
	/// </summary>
	public int flagID;

	void Awake ()
	{
		headImg = gameObject.transform.Find ("HeadCell/HeadImg").GetComponent<Image> ();
		memberName = gameObject.transform.Find ("HeadCell/MemberName").GetComponent<Text> ();
		stateText = gameObject.transform.Find ("HeadCell/StateText").GetComponent<Text> ();
		invitationBtn = gameObject.transform.Find ("InvitationBtn").GetComponent<Button> ();
	}

	/// <summary>
	/// A null data destroys the whole item rather than blanking it.
	/// </summary>
	public void SetData (MemaberItemData data = null)
	{
		if (data == null) {
			Destroy (gameObject);
		} else {
			invitationBtn.onClick.RemoveAllListeners ();
			if (data.clickCall != null) {
				// Only the latest data's callback stays bound to the button.
				invitationBtn.onClick.AddListener (() => {
					data.clickCall (data);
				});
			}
			flagID = data.cellID;
			// An empty headPath shows the placeholder; "dir/name" loads sprite "name" from atlas
			// "dir".
			string[] tmpArray = data.headPath.Equals (string.Empty) ? new string[]{ "Textures/MainTexture", "wenhao" } : new string[]{ string.Empty, string.Empty };
			if (!data.headPath.Equals (string.Empty)) {
				// A non-empty path with no slash makes LastIndexOf return -1, so this Substring
				// call throws.
				tmpArray [0] = data.headPath.Substring (0, data.headPath.LastIndexOf ("/"));
				tmpArray [1] = data.headPath.Substring (data.headPath.LastIndexOf ("/") + 1);
			}
			Sprite sp = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite (tmpArray [0], tmpArray [1]);
			headImg.overrideSprite = sp;
			// Resizes the image to the loaded sprite's own pixel size, so heads of different sizes
			// are not stretched.
			headImg.SetNativeSize ();
			memberName.text = data.name;
			stateText.text = data.state;
		}
	}
}
