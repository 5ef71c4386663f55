/*
 * Builds one shared item tooltip the first time instance is read. The constructor creates the
 * Item_Desc prefab on the tip layer, hidden, caches its Name and Dest texts, and hides the tooltip
 * whenever an OutsideClick broadcast arrives. Show fills the texts and places the tooltip beside a
 * given position.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemDesc
{
	static ItemDesc _instance;

	GameObject itemDescObj;

	Text name;
	Text dest;

	Camera UIcamera;

	public ItemDesc()
	{
		UIcamera = GameObject.Find("CanvasCamera").GetComponent<Camera>();

        itemDescObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/Item_Desc",false);
		itemDescObj.name = "Item_Desc";

        MonoSingleton<LayerManager>.instance.SetLayer(itemDescObj.gameObject, LayerType.TipLayer);
		InitPos(itemDescObj);
		itemDescObj.gameObject.SetActive(false);

		name = itemDescObj.transform.Find("Name").GetComponent<Text>();
		dest = itemDescObj.transform.Find("Dest").GetComponent<Text>();
        // Closing relies on this broadcast, since Show never hides the tooltip itself.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, (BroadCastIDEnum eventID, object[] args) => { this.itemDescObj.SetActive(false); });
	}

	public static ItemDesc instance
	{
		get {
			if (_instance == null)
				_instance = new ItemDesc();
			return _instance;
		}
	}
	public GameObject gameObject
	{
		get {
			return this.itemDescObj.gameObject;
		}
	}

	void InitPos(GameObject obj)
	{
		obj.transform.localEulerAngles = Vector3.zero;
		obj.transform.localPosition    = Vector3.zero;
		obj.transform.localScale       = Vector3.one;
	}

	public void Show(AwardData _data,Vector3 _pos)
	{
        itemDescObj.gameObject.SetActive(true);
        // Moving it to the last sibling draws it above the other children of its parent.
        itemDescObj.transform.SetAsLastSibling();
        name.text = _data.name;
		dest.text = _data.desc;
		itemDescObj.transform.position = _pos;
		Vector3 pos                    = itemDescObj.transform.localPosition;
		// The world position is converted to local space first, then shifted 160 right; for
		// example, local (100, 50) gives anchored (260, 50).
		itemDescObj.GetComponent<RectTransform>().anchoredPosition = new Vector2( pos.x + 160, pos.y);
    }
}
