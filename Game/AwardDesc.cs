/*
 * Keeps one lazily built reward tooltip on the tip layer, which Show fills and places next to a
 * given transform. The constructor instantiates the Item_Desc prefab hidden, caches its text and
 * image parts, and subscribes to the OutsideClick broadcast so that any such broadcast hides the
 * tooltip again.
 */
using UnityEngine;
using UnityEngine.UI;

public class AwardDesc
{
    private static AwardDesc _instance;
    private GameObject itemDescObj;
    private AwardData data;
    private Text descText;
    private Text nameText;
    private Image frameImg;
    private Image iconImg;
    private RectTransform rect;

    public AwardDesc()
    {
        Transform root = MonoSingleton<LayerManager>.instance.GetLayer(LayerType.TipLayer, true).transform;
        itemDescObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/Item_Desc", false, root);
        itemDescObj.name = "Item_Desc";

        itemDescObj.gameObject.SetActive(false);
        rect = itemDescObj.GetComponent<RectTransform>();
        descText = itemDescObj.transform.Find("Desc/Text").GetComponent<Text>();
        nameText = itemDescObj.transform.Find("Name").GetComponent<Text>();
        frameImg = itemDescObj.transform.Find("AwardCell").GetComponent<Image>();

        iconImg = itemDescObj.transform.Find("AwardCell/Icon").GetComponent<Image>();

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, (eventID, args) =>
        {
            if (itemDescObj != null)
            {
                itemDescObj.SetActive(false);
            }
           
        });
    }

    /// <summary>
    /// The first read builds the tooltip and its broadcast subscription; later reads return the
    /// same object.
    /// </summary>
    public static AwardDesc instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AwardDesc();
            }
            return _instance;
        }
    }

    public GameObject gameObject
    {
        get { return itemDescObj.gameObject; }
    }

    /// <summary>
    /// Walks up the parent chain until it reaches a transform named Canvas or SpanCanvas, and
    /// returns null when the chain ends without one.
    /// </summary>
    private Transform FindRoot(Transform _tf)
    {
        if (_tf == null)
        {
            return null;
        }
        if (_tf.name.Equals("Canvas")|| _tf.name.Equals("SpanCanvas"))
        {
            return _tf;
        }
        return FindRoot(_tf.parent);
    }

    public void Show(AwardData _data,Transform _tf)
    {
        data = _data;
        Transform root =  FindRoot(_tf);
        // Without such a canvas there is no rectangle to place the tooltip into, so it is hidden
        // instead.
        if (root != null)
        {
            itemDescObj.gameObject.SetActive(true);
            itemDescObj.transform.SetAsLastSibling();
            Vector2 localPos;
            Camera cam = MonoSingleton<LayerManager>.Instance.GetCamera();
            Vector3 screenPos = cam.WorldToScreenPoint(_tf.position);
            bool isSucess = RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)root, screenPos, cam, out localPos);
            // The screen position is mapped into the canvas's local space, then offset 170
            // sideways and 110 vertically, flipping to the other side near the right or top edge.
            // With a resolution 1920 wide, a cell at screen x 1700 is past 1580, so it gets -170
            // and the tooltip opens to the left.
            float posX = localPos.x + ((screenPos.x > MainManager.currentScreenResolution.x - 340) ? -170 : 170);
            float posY = localPos.y + ((screenPos.y > MainManager.currentScreenResolution.y - 220) ? -110 : 110);
            rect.anchoredPosition = new Vector2(posX, posY);
            nameText.text = data.name;
            descText.text = data.desc;
            frameImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Frame, data.frame);
            iconImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data.icon);
        }else
        {
            itemDescObj.gameObject.SetActive(false);
        }
    }
}
