/*
 * Item builds and drives the in-scene object for one map item entity, using the EntityData passed
 * to InitData. InitData chooses a prefab or sprite from the item-type property, then hands it to
 * InitWithResource. That method parents it under the root, moves the root to the grid position and
 * may start a bobbing tween. Items restricted to one hero are shown only to that hero. Afterwards
 * the item polls the hero's distance every 0.2 s, either to toggle a child Button or to close a
 * chest UI that OpenChest placed on the ControlCanvas. A floating Text label shows the name in its
 * quality colour.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 光要记录ID是没有用的,ID只能在这上面使用,数据从entityManager上面拿,用的时候再加载
/// </summary>
public class Item : MonoBehaviour
{

    /// <summary>
    /// Spawned visual; stays null until InitWithResource receives a non-null object.
    /// </summary>
    public GameObject m_item;
    public Transform m_root;

    /// <summary>
    /// Assigned only by the first InitData call. Most methods read it, so they must run after
    /// InitData.
    /// </summary>
    public EntityData m_entityData;

    /// <summary>
    /// World-space distance threshold used by IsNear; Awake sets it to 0.6.
    /// </summary>
    private float m_nearRange;

    /// <summary>
    /// Child named "Button", looked up only for trigger items and toggled by CheckTrigger.
    /// </summary>
    GameObject m_button;

    bool m_isChestOpen;

    /// <summary>
    /// Cleared only for BOX items, before InitWithResource reads it.
    /// </summary>
    bool m_isNeedMoveAction; //是否需要移动

    /// <summary>
    /// Label created in Awake and written by SetText.
    /// </summary>
    Text m_text;

    void Awake()
    {
        // The root must be set before AddItemText, which parents the label under it.
        m_root = gameObject.transform;
        m_nearRange = 0.6f;
        m_isNeedMoveAction = true;
        AddItemText();
    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BeforeDestroy()
    {
        // Broadcasts the boss minimap update with this entity's ID only when the "id" property is
        // 129.
        if (m_entityData.GetInt("id") == 129)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_boss, m_entityData.m_entityID, 0);
        }
    }

    protected void CheckLayer()
    {
        CommonTools.SetLayer(gameObject, true, 0);
    }

    void AddItemText()
    {
        var chestPrefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Text/ItemText");
        var chest = GameObject.Instantiate(chestPrefab) as GameObject;
        chest.transform.SetParent(m_root);
        // The label sits 0.4 units above the root and does not bob with the visual.
        chest.transform.localPosition = new Vector3(0, 0.4f, 0);

        if (chest)
        {
            m_text = chest.GetComponent<Text>();
        }
    }

    //通过现有实体重新赋值
    public void ReInit()
    {
        // Unlike InitData, this hides a view-type-1 visual without checking which hero it belongs
        // to.
        if (m_entityData.GetInt( (int)EntityProp.ITEM_VIEW_TYPE + "" ) == 1 && m_item)
        {
            m_item.SetActive(false);
        }
    }

    public void InitWithResource(GameObject item,Vector3 pos)
    {
        if (item != null)
        {
            m_item = item;
            item.transform.SetParent(m_root);
            // Start 0.1 above the root so the bob has room; non-moving items are reset to 0.
            item.transform.localPosition = new Vector3(0,0.1f, 0);

            // The root is placed before the tween is built because DoItemMoveAction captures the
            // item's world y at that moment.
            m_root.position = pos;

            if (m_isNeedMoveAction)
            {
                DoItemMoveAction();
            }
            else
            {
                //不使用移动 其它按中心对齐
                item.transform.localPosition = new Vector3(0, 0f, 0);
            }
            
        }
        m_root.position = pos;
    }

    public void InitData(EntityData entityData)
    {
        entityData.Print();
        // Grid coordinates are converted to a world position here. This position is used whether
        // or not the data is new.
        var pos = MonoSingleton<MapManager>.instance.GridToPos(entityData.GetInt("gridX"), entityData.GetInt("gridY"));
        // A repeat call keeps the first data and visual and only repositions the root.
        if (m_entityData == null)
        {
            m_entityData = entityData;

            GameObject item=null;

            // Each branch uses ITEM_EFFECT_NAME as the asset name. A type with no branch, such as
            // CHEST, leaves item null, so only the root is placed.
            if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.BUFF)
            {
                item = GameObject.Instantiate( MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/" + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + "") ) );
                AddBottomEffect();
            }
            else if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.BOX)
            {
                Debuger.DLog("effectName = " + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + ""));
                item = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Box/" + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + "")));
                // Boxes skip the bob and sit centred on the root.
                m_isNeedMoveAction = false;
            }
            else if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.SKILL_ICON)
            {
                var icon = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Skill/SkillIcon/" + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + ""));
                // Sprite-based types build a bare object with a camera-facing SpriteRenderer
                // scaled to 0.3. Only SKILL_ICON shows its name at once.
                item = new GameObject();
                item.AddComponent<SpriteRenderer>().sprite = icon;
                item.AddComponent<CameraFacing>();
                item.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
                AddBottomEffect();
                ShowName();
            }
            else if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.EQUIP)
            {
                var icon2 = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/EquipIcon/" + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + ""));
                item = new GameObject();
                item.AddComponent<SpriteRenderer>().sprite = icon2;
                item.AddComponent<CameraFacing>();
                item.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                AddBottomEffect();
            }
            else if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.WEAPON)
            {
                Debuger.DLog("effectName = " + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + ""));
                item = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Model/MagicWeapon/" + entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + "")));
                AddBottomEffect();
            }
            else if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.RUNE)
            {
                var icon3 = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, entityData.GetString((int)EntityProp.ITEM_EFFECT_NAME + ""));
                item = new GameObject();
                item.AddComponent<SpriteRenderer>().sprite = icon3;
                item.AddComponent<CameraFacing>();
                item.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                AddBottomEffect();
            }

            InitWithResource(item, pos);
        }
        else
        {
             InitWithResource(null, pos);
        }

        // Items with view type 1 are visible only when the local hero's entity ID equals
        // ITEM_LET_MY_GO. They stay hidden while no hero exists.
        if (m_entityData.GetInt( (int)EntityProp.ITEM_VIEW_TYPE + "" ) == 1 && m_item)
        {
            if (MonoSingleton<HeroManager>.instance.m_heroWC)
            {
                if (m_entityData.GetInt((int)EntityProp.ITEM_LET_MY_GO + string.Empty) ==
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.m_entityID)
                {
                    m_item.SetActive(true);
                }
                else
                {
                    m_item.SetActive(false);
                }
            }
            else
            {
                m_item.SetActive(false);
            }
        }

        if (IsTrigger())
        {
            m_button = CommonTools.FindChildGameObject(gameObject, "Button");
            // Polls the hero's distance immediately and then every 0.2 s.
            InvokeRepeating("CheckTrigger", 0, 0.2f);
        }

        CheckLayer();
    }

    void DoItemMoveAction()
    {
        Sequence mySequence = DOTween.Sequence();
        // Example: an item at world y 1.0 rises linearly to 1.1 in 1.5 s, then returns to 1.0 in
        // 1.5 s. The loop repeats without end, giving a 3 s cycle.
        mySequence.Append(m_item.transform.DOMoveY(m_item.transform.position.y + 0.1f, 1.5f).SetEase(Ease.Linear)).Append(m_item.transform.DOMoveY(m_item.transform.position.y, 1.5f).SetEase(Ease.Linear)).SetLoops(-1);

    }

    void AddBottomEffect()
    {
        // Parented to the root, not the item, so the effect stays still while the item bobs.
        var effectObj = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Effect/Item/ItemBottom"));
        effectObj.transform.SetParent(m_root);
        effectObj.transform.localPosition = new Vector3(0f,0.08f,0f) ;
    }

    void ShowName()
    {
        // The label colour comes from ITEM_QUALITY, used directly as an index into
        // ItemDefine.qualityColor.
        SetText(m_entityData.GetString( (int)EntityProp.ROLE_NAME + ""), m_entityData.GetInt((int)EntityProp.ITEM_QUALITY + ""));
    }

    public void OpenChest()
    {
        if (IsNear())
        {
            // Only one chest UI may exist at a time. A chest opened by any Item blocks this one.
            if (null == IsChestOpen())
            {
                Debuger.ALog(m_root.position.x + "      <color=yellow>    99999   </color>   " + m_root.position.y);
                var chestPrefab = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Entity/Chest");
                var chest = GameObject.Instantiate(chestPrefab) as GameObject;
                chest.transform.parent = GameObject.Find("ControlCanvas").GetComponent<Canvas>().transform;
                chest.transform.localPosition = Vector3.zero;


                var grid = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position);
                // Packs the grid cell into one int, e.g. cell (12, 34) gives 12*10000+34 = 120034.
                // The two parts stay separable while y is below 10000.
                var pos = ((int) grid.x)*10000 + ((int) grid.y);
                chest.AddComponent<ChestLayer>().SetPageArgs(pos);
                // Starts CheckClose polling so the chest UI closes when the hero walks away.
                AddCheck();
            }
        }
        else
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Chest3));
        }
    }

    public GameObject IsChestOpen()
    {
        var controlCanvas = GameObject.Find("ControlCanvas").GetComponent<Canvas>();
        // The lookup relies on Unity's default "(Clone)" suffix on the instantiated Chest prefab.
        var chestObj = CommonTools.FindChildGameObject(controlCanvas.gameObject, "Chest(Clone)");
        return !chestObj ? null : chestObj;
    }

    public void CloseChest()
    {
        var chestObj = IsChestOpen();
        if (chestObj)
        {
            // Passes this entity's ID to the chest layer, then stops the close polling.
            chestObj.GetComponent<ChestLayer>().DestoryThis((uint)m_entityData.m_entityID);
            CancelInvoke("CheckClose");
        }
    }

    void AddCheck()
    {
        InvokeRepeating("CheckClose", 0, 0.2f);
    }

    void CheckClose()
    {
        var chestObj = IsChestOpen();
        // Closes when the hero leaves range or is dead. Nothing happens if the UI is already gone.
        if (!IsNear() || MonoSingleton<HeroManager>.instance.m_heroWC.IsDeath())
        {
            if (chestObj)
            {
                CloseChest();
            }
        }

    }

    void CheckTrigger()
    {
        if (IsNear())
        {
            if (m_button)
            {
                m_button.SetActive(true);
            }
        }
        else
        {
            if (m_button)
            {
                m_button.SetActive(false);
            }
        }

    }


    public bool IsNear()
    {
        // Returns false when there is no hero.
        if (MonoSingleton<HeroManager>.instance.m_heroWC &&
            Vector3.Distance(m_root.position, MonoSingleton<HeroManager>.instance.m_heroWC.m_root.position) <= m_nearRange)
        {
            return true;
        }
        return false;
    }

    public float GetNearDistance()
    {
        if (MonoSingleton<HeroManager>.instance.m_heroWC)
        {
            return Vector3.Distance(m_root.position, MonoSingleton<HeroManager>.instance.m_heroWC.m_root.position);
        }
        // -1 means there is no hero; real distances are never negative.
        return -1;
    }

    public bool IsChest()
    {
        return m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.CHEST;
    }

    public bool IsBox()
    {
        return m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.BOX;
    }

    //点击触发类型
    public bool IsTrigger()
    {
        // Reads key "1" directly instead of an EntityProp value.
        return m_entityData.GetInt("1") == 505;
    }


    public void Trigger()
    {
        var grid = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position);
    }

    public void SendNearMessage(bool isNear = true)
    {
        // Rune items skip the broadcast but still update the label.
        if (m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") != (int)ItemType.RUNE)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.HeroCloseOneWeapon, isNear, m_entityData.m_entityID);
        }

        if (isNear)
        {
            ShowName();
        }
        else
        {
            // Clearing also resets the colour to qualityColor[1] through the default quality.
            SetText(string.Empty);
        }

    }

    void SetText(string str,int quality=1)
    {
        m_text.text = str;
        m_text.color = ItemDefine.qualityColor[quality];
    }

    //是否可以自动触发
    public bool IsTouch()
    {
        // True only when ITEM_TOUCH is exactly 1.
        return m_entityData.GetInt((int)EntityProp.ITEM_TOUCH + "") == 1;
    }

    public bool IsRune()
    {
        return m_entityData.GetInt((int)EntityProp.ITEM_F_TYPE + "") == (int)ItemType.RUNE;
    }

    public void EntityDataHandler(string key,object value)
    {
        int id;
        // Non-numeric keys are ignored.
        if (int.TryParse(key, out id))
        {
            var tempkey = int.Parse(key);
            switch (tempkey)
            {
                case (int)EntityProp.ITEM_LET_MY_GO:
                    // value is unboxed as int. The handler can show the visual but never hides it.
                    if (MonoSingleton<HeroManager>.instance.m_heroWC && (int)value == MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.m_entityID
                        && m_entityData.GetInt((int)EntityProp.ITEM_VIEW_TYPE + "") == 1)
                    {
                        m_item.SetActive(true);
                    }
                    break;
            }
        }
    }
}
