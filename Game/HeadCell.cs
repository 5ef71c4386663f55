/*
 * Fills one avatar cell (image, name, optional frame, click callback) from a HeadCellData, or
 * shows a placeholder when given none. Awake must run before the setters, since it finds the
 * HeadImg, HeadName and HeadFrame children and the first Button that SetData and the other methods
 * use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HeadCell : MonoBehaviour
{
	Image headImg;
	Button selfBtn;
	Text headName;
	Image headFrame;
	string masterID;

	void Awake ()
	{
		headImg = gameObject.transform.Find ("HeadImg").GetComponent<Image> ();
		selfBtn = gameObject.GetComponentInChildren<Button> (true);
		headName = gameObject.transform.Find ("HeadName").GetComponent<Text> ();
		headFrame = gameObject.transform.Find ("HeadFrame").GetComponent<Image> ();
	}
	public void SetData (HeadCellData data = null)
	{
		// No data: clicks are cleared, the fixed placeholder sprite is shown, the name is blanked
		// and the frame hidden; masterID keeps its previous value.
		if (data == null) {
			selfBtn.onClick.RemoveAllListeners ();
			Sprite sp = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite ("Textures/MainTexture", "wenhao");
			headImg.overrideSprite = sp;
			headImg.SetNativeSize ();
			headName.text = string.Empty;
			headFrame.transform.gameObject.SetActive (false);
		} else {
			// Older listeners are removed before the new click handler is added.
			selfBtn.onClick.RemoveAllListeners ();
			if (data.clickCall != null) {
				selfBtn.onClick.AddListener (() => {
					data.clickCall (data);
				});
			}
			// A non-empty headPath is split at its last '/' into atlas path and sprite name, e.g.
			// "A/B/c" gives "A/B" and "c"; an empty path uses the placeholder.
			string[] tmpArray = data.headPath.Equals (string.Empty) ? new string[]{ "Textures/MainTexture", "wenhao" } : new string[]{ string.Empty, string.Empty };
			if (!data.headPath.Equals (string.Empty)) {
				tmpArray [0] = data.headPath.Substring (0, data.headPath.LastIndexOf ("/"));
				tmpArray [1] = data.headPath.Substring (data.headPath.LastIndexOf ("/") + 1);
			}
			Sprite sp = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite (tmpArray [0], tmpArray [1]);
			headImg.overrideSprite = sp;
			headImg.SetNativeSize ();
			headImg.transform.localScale = data.headImgScale;
			headName.text = data.name;
			headFrame.transform.gameObject.SetActive (data.isShowFrame);
			headFrame.transform.localScale = data.headImgScale;
			masterID = data.masterID;
		}
	}

	public string GetMasterId ()
	{
		return masterID;
	}

	public string GetMasterName ()
	{
		return headName.text;
	}

	public void SetGray (bool isGray)
	{
		// A new gray material is created on each call; passing false clears the material so the
		// default UI one is used.
		Material mat = new Material (Shader.Find ("Color/Gray Colored"));
		if (isGray) {
			headImg.material = mat;
			headFrame.material = mat;
		} else {
			headImg.material = null;
			headFrame.material = null;
		}
	}

	public void SetFrame (bool isShowFrame)
	{
		headFrame.transform.gameObject.SetActive (isShowFrame);
	}
}
