/*
 * Draws a Unity UI minimap that stays in step with game events and entity positions. Awake clones
 * the template image m_headImg into one stretched layer per HeadName value and routes thirteen
 * broadcast events to UpdateMiniMap, which hands each one to a routine that creates, moves, shows
 * or destroys markers. Head markers are kept by entity id in d_headImg, bosses in bossList and sky
 * fires in m_dic. World positions are divided by 45 and grid positions by 225, then multiplied by
 * mapSize. Start reads mapSize and starts a repeating UpdatePos, so events that arrive before
 * Start are placed with a zero size.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class MiniMap : MonoBehaviour
{
    /// <summary>
    /// Template for the layers: its parent holds them, and CreateHead copies its localScale onto
    /// every head.
    /// </summary>
    public Image m_headImg;
    /// <summary>
    /// Each value is an index into headLayer. Layers are added as siblings in this order, so Buff
    /// draws on top of all the others and Hero draws lowest.
    /// </summary>
    private enum HeadName
    {
        Hero = 0,
        Monster = 1,
        Poision = 2,
        SkyFire = 3,
        Boss = 4,
        Buff = 5,
    }
    private List<Transform> headLayer;
    private GameObject monsterLayer;

    /// <summary>
    /// Maps an entity id to its head marker, for both heroes and monsters. RefreshData, UpdatePos,
    /// UpdateHeroVision, UpdateAdShow, UpdateDsShow and UpdateHeroModel all read or change it.
    /// </summary>
    Dictionary<uint, GameObject> d_headImg = new Dictionary<uint, GameObject>();

    Vector2 mapSize;

    /// <summary>
    /// When true, UpdateHeroVision and RefreshData hide the heads of heroes from other camps. The
    /// local hero, ad_id and ds_id are exempt.
    /// </summary>
    bool m_isShowSelf = true;
    /// <summary>
    /// -1 means the camp has not been read yet. UpdataCamp fills it in once.
    /// </summary>
    int selfCamp = -1;
    /// <summary>
    /// Holds the id from the last UpdateAdShow call whose flag was true, which exempts that hero
    /// from vision hiding.
    /// </summary>
    uint ad_id;
    /// <summary>
    /// Holds the id from the last DS_Fight_Map event that showed its head. It is reset to 0 when
    /// that event hides the head, which ends the vision exemption.
    /// </summary>
    uint ds_id;
    /// <summary>
    /// Holds the portrait sprite path for each id, filled by CreateHead. UpdateAdShow uses it to
    /// put the portrait back after the override.
    /// </summary>
    Dictionary<uint, string> adCaCheDic;
    private bool m_isHide;
    /// <summary>
    /// Set while the hide-icon tween runs, so clicks during those 0.1 seconds are ignored.
    /// </summary>
    private bool m_hideIsRuning;
    private Image m_hideImage;
    private void Awake()
    {
        // The layers must exist before any handler runs, because every handler indexes headLayer.
        CreateLayer();
        adCaCheDic = new Dictionary<uint, string>();
        var evArr = new BroadCastIDEnum[]
       {
           BroadCastIDEnum.MiniMapUpdate_hero,
           BroadCastIDEnum.MiniMapUpdate_vision,
           BroadCastIDEnum.MiniMapUpdate_evolve,
           BroadCastIDEnum.MiniMapUpdate_buff,
           BroadCastIDEnum.MiniMapUpdate_poision,
           BroadCastIDEnum.MiniMapUpdate_skyFire,
           BroadCastIDEnum.MiniMapUpdate_skyFireEx,
           BroadCastIDEnum.MiniMapUpdate_boss,
           BroadCastIDEnum.MiniMapUpdate_mouster,
           BroadCastIDEnum.MiniMapUpdate_Ad,
           BroadCastIDEnum.DS_Fight_Map,
           BroadCastIDEnum.MiniMapUpdate_Camp,
           BroadCastIDEnum.MiniMapUpdate_PositionScale
       };
        BrodcastManager.instance.RegedistEventCallBack(evArr, UpdateMiniMap);
    }
    void CreateLayer()
    {
        headLayer = new List<Transform>();
        // Every layer is sized to this rect. The parent must carry an Image component, or the call
        // chain fails.
        RectTransform parentRect = m_headImg.transform.parent.GetComponent<Image>().rectTransform;
        // Enum values run from 0 to 5 with no gaps, so Insert(num) appends each layer in order.
        foreach (int num in System.Enum.GetValues(typeof(HeadName)))
        {
            Image _img = Instantiate(m_headImg);
            _img.name = System.Enum.GetName(typeof(HeadName), num);
            _img.transform.SetParent(m_headImg.transform.parent);
            _img.gameObject.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            _img.transform.localEulerAngles = Vector3.zero;
            _img.transform.localScale = Vector3.one;
            RectTransform childRect = _img.GetComponent<RectTransform>();
            childRect.sizeDelta = new Vector2(parentRect.rect.width, parentRect.rect.height);
            // A pivot at the bottom-left, together with the edge insets below, puts each layer's
            // local origin at the map's bottom-left corner. Marker positions such as x/45*mapSize
            // are therefore measured from that corner.
            childRect.pivot = new Vector2(0f, 0f);
            childRect.anchoredPosition = new Vector2(0f, 0f);
            childRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, parentRect.rect.width);
            childRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, parentRect.rect.height);
            headLayer.Insert(num, _img.transform);
        }
        // Index 2 is HeadName.Poision. The PoisionOut child is made once here, starts hidden, and
        // is later found by name.
        Transform poisionLayer = headLayer[2];//毒圈不清除
        if (null == poisionLayer.Find("PoisionOut"))
        {
            GameObject poisionOut = new GameObject("PoisionOut");
            poisionOut.transform.SetParent(poisionLayer);
            poisionOut.transform.localScale = Vector3.one;
            var image = poisionOut.AddComponent<Image>();
            // SetNativeSize takes the sprite's pixel size. PoisionScale then scales it relative to
            // that size.
            image.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/poisionOutMap");
            image.SetNativeSize();
            poisionOut.gameObject.SetActive(false);
        }
    }

    private void Start()
    {
        // Every coordinate conversion reads this size. For example, a 300x300 map turns world x 45
        // into local x 300.
        mapSize = transform.Find("map").rectTransform().sizeDelta;
        CommonTools.FindChildGameObject(gameObject, "hideBtn").GetComponent<Button>().onClick.AddListener(() => { OnHideBtnClick(); });
        CommonTools.FindChildGameObject(gameObject, "setBtn").GetComponent<Button>().onClick.AddListener(() => { OnSettingClick(); });
        CommonTools.FindChildGameObject(gameObject, "heroInfo").GetComponent<Button>().onClick.AddListener(() => { OnHeroInfoClick(); });
        m_hideImage = CommonTools.FindChildGameObject(gameObject, "hideBtn").GetComponent<Image>();
        // Runs UpdatePos by name every 0.33333334 seconds, starting after 0.1 seconds.
        InvokeRepeating("UpdatePos", 0.1f, 0.33333334f);
    }
    /// <summary>
    /// Does nothing for an id that has no head.
    /// </summary>
    void RemoveHeadImgByID(uint id)
    {
        if (d_headImg.ContainsKey(id))
        {
            DestroyObject(d_headImg[id]);
            d_headImg.Remove(id);
        }
    }
    /// <summary>
    /// Builds a head only when none exists and HeroManager knows the id. If neither is true,
    /// callers that then index d_headImg[id] throw KeyNotFoundException.
    /// </summary>
    void SafeHeadImg(uint id)
    {
        if (!d_headImg.ContainsKey(id) && GameManager.instance.heroM.GetHero(id) != null)
        {
            var head = CreateHead(GameManager.instance.heroM.GetHero(id).m_entityData, EntityType.HERO);
            d_headImg.Add(id, head);
        }
    }

    public static int bossNum = 0;

    /// <summary>
    /// args[0] may be any object whose text parses as a uint, and args[1] must be a boxed bool.
    /// </summary>
    private void UpdateDsShow(params object[] args)
    {
        ds_id = uint.Parse(args[0].ToString());
        bool isShow = (bool)args[1];
        if (d_headImg.ContainsKey(ds_id))
        {
            d_headImg[ds_id].SetActive(isShow);
        }
        if (!isShow)
        {
            ds_id = 0;
        }
    }
    void UpdateAdShow(params object[] args)
    {
        // The casts need a boxed uint and a boxed bool. Any other boxed type throws
        // InvalidCastException.
        uint id = (uint)args[0];
        bool isAd = (bool)args[1];
        SafeHeadImg(id);
        if (isAd)
        {
            ad_id = id;
            // The override replaces the portrait on the Head child only, so the camp-colored frame
            // stays.
            d_headImg[id].transform.Find("Head").GetComponent<Image>().overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MainUi/jupi");
        }
        else
        {
            // CreateHead stored this path when it built the head, so the lookup succeeds for any
            // head made through SafeHeadImg.
            d_headImg[id].transform.Find("Head").GetComponent<Image>().overrideSprite = ResourceManager.instance.Load<Sprite>(adCaCheDic[id]);
        }
        // Other heroes' heads show or hide with the flag. The local hero's head always stays
        // visible, and a different sound plays for it.
        if (HeroManager.instance.m_heroWC.m_entityData.m_entityID != id)
        {
            d_headImg[id].SetActive(isAd);
            HeroManager.instance.m_heroWC.audioManager.PlaySound(8, "Sounds/Effects/Other/otherjupi");
        }
        else
        {
            d_headImg[id].SetActive(true);
            HeroManager.instance.m_heroWC.audioManager.PlaySound(8, "Sounds/Effects/Other/jupi");
        }
    }
    /// <summary>
    /// The checks are separate ifs on one event id, so each call runs the single matching routine,
    /// or none.
    /// </summary>
    void UpdateMiniMap(BroadCastIDEnum EventID, params object[] args)
    {
        // The hero event makes no use of args. It rebuilds from the full hero list.
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_hero))//更新头像和角度和位置
        {
            UpdateHeadImageByList();
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_vision))//视野变化
        {
            UpdateHeroVision(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_evolve))//英雄变身
        {
            UpdateHeroModel(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_buff))//buff显示
        {
            UpdateBuffShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_poision))//毒圈
        {
            UpdatePoisionShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_skyFire))//天火
        {
            UpdateSkyFireShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_skyFireEx))//新的天火
        {
            UpdatSkyFireShowEx(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_boss))//boss降临
        {
            UpdateBossShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_Ad))
        {
            UpdateAdShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.DS_Fight_Map))
        {
            UpdateDsShow(args);
        }
        if (EventID.Equals(BroadCastIDEnum.MiniMapUpdate_Camp))
        {
            UpdataCamp();
        }
        if(EventID.Equals(BroadCastIDEnum.MiniMapUpdate_mouster))
        {
            UpdateGoblinShow();
        }
        if(EventID.Equals(BroadCastIDEnum.MiniMapUpdate_PositionScale))
        {
            PoisionScale(args);
        }
    }

    /// <summary>
    /// Only the first camp event after start reads the camp. UpdateHeroVision(true) then re-applies
    /// hiding with that camp and sets m_isShowSelf to true.
    /// </summary>
    void UpdataCamp()
    {
        if (selfCamp == -1)
        {
            selfCamp = HeroManager.instance.m_heroWC.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + "");
            UpdateHeroVision(true);
        }
    }
    
    /// <summary>
    /// args[0] is the buff's EntityData and args[1] shows or hides it. Grid coordinates map from
    /// 0–225 onto the map, so gridX 90 on a 300-wide map gives x 120.
    /// </summary>
    void UpdateBuffShow(params object[] args)
    {
         if (args.Length > 0)
        {
            EntityData _data = (EntityData)args[0];
            bool isShow = (bool)args[1];
            uint id = _data.m_entityID;
            int _x = _data.GetInt("gridX");
            int _y = _data.GetInt("gridY");
            if (isShow)
            {
                // The object is named by the entity id, so the hide branch can find it again by
                // name under the Buff layer.
                GameObject buffImg = new GameObject(id.ToString());
                Image _img = buffImg.AddComponent<Image>();
                _img.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/addBlood");
                _img.SetNativeSize();
                _img.transform.parent = headLayer[(int)HeadName.Buff];
                _img.transform.localPosition = new Vector3(_x / 225f * mapSize[0], _y / 225f * mapSize[1], 1);
                _img.transform.localScale = Vector3.one;
            }
            else
            {
                Transform buff = headLayer[(int)HeadName.Buff].Find(id.ToString());
                if (buff != null)
                {
                    Destroy(buff.gameObject);
                }
            }

        }
    }
    /// <summary>
    /// Values are parsed from their text, so any numeric boxed type works. Positions are world
    /// units divided by 45: x 22.5 on a 300-wide map gives 150, the middle. Only position and
    /// visibility change here, and PoisionScale sets the size.
    /// </summary>
    void UpdatePoisionShow(params object[] args)
    {
        if (args.Length > 0)
        {
            float poisionDis = float.Parse(args[0].ToString());
            float poision_x = float.Parse(args[1].ToString());
            float poision_y = float.Parse(args[2].ToString());
            // poisionOut is found once and cached, and PoisionScale shares that cache.
            if (poisionOut == null)
            {
                Transform poisionLayer = headLayer[(int)HeadName.Poision];
                poisionOut = poisionLayer.Find("PoisionOut");
            }
            poisionOut.gameObject.SetActive(poisionDis > 0.0f);
            //毒雾不做缩放
            float outPoisionX = poision_x / 45 * mapSize[0];
            float outPoisionY = poision_y / 45 * mapSize[1];
            poisionOut.localPosition = new Vector3(outPoisionX, outPoisionY, 1);
        }
    }

    Transform poisionOut;

    /// <summary>
    /// args[0] must be a boxed float. With scale 900 and a map 300 wide, 900*2/100 = 18, 18/45 =
    /// 0.4, and 0.4*300 gives a scale of 120. A scale of zero or less hides the marker.
    /// </summary>
    public void PoisionScale(params object[] args)
    {
        float scale = (float)args[0];
        float newScale = (scale * 2 / 100) / 45 * mapSize[0];
        if (poisionOut == null)
        {
            Transform poisionLayer = headLayer[(int)HeadName.Poision];
            poisionOut = poisionLayer.Find("PoisionOut");
        }
        if (scale > 0.0f)
        {
            poisionOut.gameObject.SetActive(true);
            poisionOut.localScale = new Vector3(newScale, newScale, newScale);
        }
        else
        {
            poisionOut.gameObject.SetActive(false);
        }
    }
    [System.Obsolete]
    void UpdatePoisionShow1(params object[] args)
    {
        
        if (args.Length > 0)
        {
            float poisionDis = (float)args[0];
            int poision_x = (int)args[1];
            int poision_y = (int)args[2];
            float poisionOutDis = (float)args[3];
            int poisionOut_x = (int)args[4];
            int poisionOut_y = (int)args[5];
            Transform poisionLayer = headLayer[(int)HeadName.Poision];
            if (null == poisionLayer.Find("Poision"))
            {
                GameObject poisionMask = new GameObject("Poision");
                Image _img = poisionMask.AddComponent<Image>();
                _img.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/PoisionMap");
                _img.SetNativeSize();
                _img.transform.parent = poisionLayer;
            }
            if (null == poisionLayer.Find("PoisionOut"))
            {
                GameObject poisionOut = new GameObject("PoisionOut");
                Image _img = poisionOut.AddComponent<Image>();
                _img.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/PoisionOutMap");
                _img.SetNativeSize();
                _img.transform.parent = poisionLayer;
            }
            Transform mask = poisionLayer.Find("Poision");
            float maskx = poision_x / 225f * mapSize.x;
            float masky = poision_y / 225f * mapSize.y;
            mask.localPosition = new Vector3(maskx, masky, 1);
            float mask_size = (mapSize.x / 300) * (poisionDis / 225f);
            mask.localScale = new Vector3(mask_size, mask_size, mask_size);
            Transform poision = poisionLayer.Find("PoisionOut");
            float poisionx = poisionOut_x / 225f * mapSize.x;
            float poisiony = poisionOut_y / 225f * mapSize.y;
            poision.localPosition = new Vector3(poisionx, poisiony, 1);
            float poision_size = (mapSize.x / 300) * (poisionOutDis / 225f);
            poision.localScale = new Vector3(poision_size, poision_size, poision_size);
        }
    }
    /// <summary>
    /// Uses one shared SkyFire marker that is created on first use. Its scale is
    /// (mapSize.x/1500)*(dis/225), so dis 225 on a 300-wide map gives 0.2. The marker's visibility
    /// follows args[3].
    /// </summary>
    void UpdateSkyFireShow(params object[] args)
    {
        if (args.Length > 0)
        {
            float skyFireDis = (float)args[0];
            int skyFire_x = (int)args[1];
            int skyFire_y = (int)args[2];
            bool isShow = (bool)args[3];
            Transform skyFireLayer = headLayer[(int)HeadName.SkyFire];
            if (null == skyFireLayer.Find("SkyFire"))
            {
                GameObject skyFire = new GameObject("SkyFire");
                Image _img = skyFire.AddComponent<Image>();
                _img.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/SkyFire");
                _img.SetNativeSize();
                _img.transform.parent = skyFireLayer;
            }
            Transform skyFire_img = skyFireLayer.Find("SkyFire");
            float x = skyFire_x / 225f * mapSize[0];
            float y = skyFire_y / 225f * mapSize[1];
            skyFire_img.localPosition = new Vector3(x, y, 1);
            float skyFireMapSize = (mapSize[0] / 1500) * (skyFireDis / 225f);
            skyFire_img.localScale = new Vector3(skyFireMapSize, skyFireMapSize, skyFireMapSize);
            skyFire_img.gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// Collects only the monsters flagged isMapShow == 1, and argv is ignored. With the MONSTER
    /// type, RefreshData adds missing heads but prunes none, because index stays at 0.
    /// </summary>
    void UpdateGoblinShow(params object[]argv)
    {
        List<Entity> _data = new List<Entity>();
        foreach (var item in GameManager.instance.monsterM.m_monsterList)
        {
            var monster = item.Value;
            if(monster.m_entityData.GetInt("isMapShow")==1)
            {
                _data.Add(monster);
            }
        }
        RefreshData(_data, EntityType.MONSTER);
    }

    /// <summary>
    /// Keyed by the boss entity id, or by bossId when the entity id is 0.
    /// </summary>
    private Dictionary<uint, GameObject> bossList = new Dictionary<uint, GameObject>();

    /// <summary>
    /// Two argument shapes are accepted. Two args remove the boss by entity id. Six args place it.
    /// For a boss with no entity, type must be positive to show it and is also passed as the delay
    /// to DeleyFun before the marker is removed. A boss with an entity is forced to type 1 and
    /// stays until a removal event.
    /// </summary>
    void UpdateBossShow(params object[] args)
    {
        if(args.Length > 0)
        {
            uint bossEntityId = (uint)args[0];
            int type = (int)args[1];

            if (args.Length == 2)
            {
                GameObject _obj;
                bossList.TryGetValue(bossEntityId, out _obj);
                if(_obj != null)
                {
                    Destroy(_obj);
                    bossList.Remove(bossEntityId);
                }
                return;
            }

            int modelType = (int)args[2];
            int bossId = (int)args[3];
            int grid_x = (int)args[4];
            int grid_y = (int)args[5];
            uint bossKey = bossEntityId != 0 ? bossEntityId : (uint)bossId;
            if (bossEntityId != 0)
            {
                type = 1;
            }
            Transform bossLayer = headLayer[(int)HeadName.Boss];
            GameObject _go;
            bossList.TryGetValue(bossKey, out _go);
            if (type > 0)
            {
                if (_go == null)
                {
                    _go = Instantiate(ResourceManager.instance.Load<GameObject>("Prefabs/Effect/2D/BossInMap"));
                    // modelType 1 picks one atlas sprite and any other value picks the other.
                    _go.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Minimap, modelType == 1 ? "jinpenpi" : "shuaxin");

                    _go.transform.SetParent(bossLayer);
                    _go.transform.localPosition = Vector3.zero;
                    _go.transform.localScale = Vector3.one;
                    bossList.Add(bossKey, _go);
                }
                // The grid cell is first turned into a world position by MapManager, then scaled
                // like the heroes, using x and z divided by 45.
                Vector3 grid = MapManager.instance.GridToPos(grid_x, grid_y);
                float x = grid.x / 45 * mapSize[0];
                float y = grid.z / 45 * mapSize[1];
                _go.transform.localPosition = new Vector3(x, y, 1);

                if (bossEntityId == 0)
                {
                    // The closure captures this marker and its key, so the delayed removal clears
                    // exactly the entry made here.
                    TimeManager.instance.DeleyFun(() => {
                        Destroy(_go);
                        bossList.Remove(bossKey);
                    }, type);
                }
            }
            else
            {
                if (_go != null)
                {
                    Destroy(_go);
                    bossList.Remove(bossKey);
                }
            }
        }
    }

    /// <summary>
    /// Holds the sky-fire markers made by UpdatSkyFireShowEx, keyed by their position id.
    /// </summary>
    Dictionary<uint, GameObject> m_dic = new Dictionary<uint, GameObject>();
    void UpdatSkyFireShowEx(params object[] args)
    {
        if (args.Length > 0)
        {
            float skyFireDis = (float)args[0];
            int skyFire_x = (int)args[1];
            int skyFire_y = (int)args[2];
            bool isShow = (bool)args[3];
            // Builds the key from the grid position: x 12 and y 34 give 120034. Two positions
            // share a key when y reaches 10000.
            uint uniqueId = (uint)(skyFire_x * 10000 + skyFire_y);
            Transform skyFireLayer = headLayer[(int)HeadName.SkyFire];
            //创建
            if (null == skyFireLayer.Find("SkyFire" + uniqueId))
            {
                GameObject skyFire = new GameObject("SkyFire" + uniqueId);
                var skyImage = skyFire.AddComponent<Image>();
                skyImage.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/MiniMap/SkyFire");
                skyImage.SetNativeSize();
                skyImage.transform.parent = skyFireLayer;
                m_dic[uniqueId] = skyFire;
            }
            Transform skyFire_img = skyFireLayer.Find("SkyFire" + uniqueId);
            // A hide for a position with no marker first creates the marker above, then destroys
            // it here.
            if (isShow)
            {
                float x = skyFire_x / 225f * mapSize[0];
                float y = skyFire_y / 225f * mapSize[1];
                skyFire_img.localPosition = new Vector3(x, y, 1);
                float skyFireMapSize = (mapSize[0] / 1500) * (skyFireDis / 225f);
                skyFire_img.localScale = new Vector3(skyFireMapSize, skyFireMapSize, skyFireMapSize);
                skyFire_img.gameObject.SetActive(isShow);
            }
            else
            {
                Destroy(skyFire_img.gameObject);
                m_dic.Remove(uniqueId);
            }
        }
    }



    #region 英雄显示

    /// <summary>
    /// args is optional. Without it, the current m_isShowSelf is applied again. When true, the
    /// heads of other-camp heroes without an exemption are hidden, and none are shown again. When
    /// false, the heads of all living heroes are shown.
    /// </summary>
    void UpdateHeroVision(params object[] args)
    {
        if (args.Length > 0)
        {
            m_isShowSelf = (bool)args[0];
        }
        foreach (var item in HeroManager.instance.m_heroList)
        {
            Hero _hero = item.Value;
            uint id = _hero.m_entityData.m_entityID;
            int camp = _hero.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + "");
            if (d_headImg.ContainsKey(id))
            {
                if (m_isShowSelf)
                {
                    if (!_hero.m_entityData.m_isMe && ad_id != id && ds_id != id && camp != selfCamp)
                    {
                        d_headImg[id].SetActive(false);
                    }
                }
                else
                {
                    if (_hero.IsAlive())
                    {
                        d_headImg[id].SetActive(true);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Creates missing heads for the given entities. For heroes it also records the living ids,
    /// then destroys any head that belongs neither to a living hero nor to a monster in
    /// MonsterManager.
    /// </summary>
    void RefreshData(List<Entity> _data, EntityType type)
    {
        // The keys are only a running counter, and the cleanup checks values alone.
        Dictionary<int, uint> oldDataList = new Dictionary<int, uint>();
        int index = 0;
        foreach (var item in _data)
        {
            Entity _hero = item;
            uint id = _hero.m_entityData.m_entityID;
            int camp = _hero.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + "");
            if (!d_headImg.ContainsKey(id))
            {
                var head = CreateHead(_hero.m_entityData, type);
                d_headImg.Add(id, head);
                if (type == EntityType.HERO)
                {
                    if (!_hero.m_entityData.m_isMe && camp != selfCamp && m_isShowSelf)
                    {
                        head.SetActive(false);
                    }
                }
            }
            // Dead heroes are left out, so their heads fall to the cleanup below.
            if (type == EntityType.HERO && _hero.IsAlive())//只存储英雄数据
            {
                oldDataList.Add(index, id);
                index++;
            }
        }
        // The cleanup runs only when at least one living hero was seen, and spares the heads of
        // monsters still present. When the monster list calls this with type MONSTER, index stays
        // 0, so monster heads are never pruned here.
        if (index > 0)
        {
            List<uint> IDlist = new List<uint>();
            foreach (var ID in d_headImg.Keys)
            {
                if (!oldDataList.ContainsValue(ID) && !MonsterManager.instance.m_monsterList.ContainsKey(ID))
                {
                    IDlist.Add(ID);
                }
            }
            foreach (var ID in IDlist)
            {
                RemoveHeadImgByID(ID);
            }
        }
    }
    void UpdateHeadImageByList()
    {
        List<Entity> _data = new List<Entity>();
        foreach (var item in GameManager.instance.heroM.m_heroList)
        {
            _data.Add(item.Value);
        }
        RefreshData(_data, EntityType.HERO);
    }
    /// <summary>
    /// Removes the head and rebuilds the hero list, so the new head loads the current modelDir
    /// portrait. An id of 0 or an id with no head is ignored.
    /// </summary>
    void UpdateHeroModel(params object[] args)
    {
        uint id = 0;
        if (args.Length > 0)
        {
            id = (uint)args[0];
        }
        if (id != 0 && d_headImg.ContainsKey(id))
        {
            RemoveHeadImgByID(id);
            UpdateHeadImageByList();
        }
    }
    /// <summary>
    /// World units are divided by 45, so x 45 maps to the right edge of the map. Dead heroes keep
    /// their last position, while every monster with a head is moved.
    /// </summary>
    void UpdatePos()
    {
        foreach (var item in HeroManager.instance.m_heroList)
        {
            Hero _hero = item.Value;
            uint id = _hero.m_entityData.m_entityID;
            int camp = _hero.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + "");
            if (_hero.IsAlive())
            {
                if (d_headImg.ContainsKey(id))
                {
                    d_headImg[id].transform.localPosition = new Vector3(_hero.m_root.position.x / 45 * mapSize[0],
                        _hero.m_root.position.z / 45 * mapSize[1], 1);
                }
            }
        }
        foreach (var item in MonsterManager.instance.m_monsterList)
        {
            Monster _hero = item.Value;
            uint id = _hero.m_entityData.m_entityID;
            if (d_headImg.ContainsKey(id))
            {
                d_headImg[id].transform.localPosition = new Vector3(_hero.m_root.position.x / 45 * mapSize[0],
                    _hero.m_root.position.z / 45 * mapSize[1], 1);
            }
        }
    }
    #endregion

    #region 创建头像
    /// <summary>
    /// Builds a frame Image with a child named Head that holds the portrait. The local hero gets
    /// Yellow, same-camp heroes Green, and everything else Red. Before selfCamp is read, it is -1,
    /// so other heroes get Red unless their camp is also -1.
    /// </summary>
    GameObject CreateHead(EntityData _data, EntityType type)
    {
        uint id = _data.m_entityID;
        GameObject _img = new GameObject("headImg" + id);
        Image img = _img.AddComponent<Image>();

        GameObject _img2 = new GameObject("Head");
        _img2.transform.SetParent(_img.transform);
        Image img2 = _img2.AddComponent<Image>();

        string imgPath = string.Empty;
        string img2Path = string.Empty;

        if (type == EntityType.HERO)
        {
            int camp = _data.GetInt((int)EntityProp.ROLE_CAMPID + "");
            if (_data.m_isMe || selfCamp == camp)
            {
                if (_data.m_isMe)
                {
                    imgPath = "Image/Hero/Head/Yellow";
                }
                else
                {
                    imgPath = "Image/Hero/Head/Green";
                }
            }
            else
            {
                imgPath = "Image/Hero/Head/Red";
            }
            img2Path = "Image/Hero/Head/" + _data.GetString("modelDir");
        }
        if (type == EntityType.MONSTER)
        {
            imgPath = "Image/Hero/Head/Red";
            img2Path = "Image/Hero/Head/ShiRenMo";
        }
       
        
        img.overrideSprite = ResourceManager.instance.Load<Sprite>(imgPath);
        img2.overrideSprite = ResourceManager.instance.Load<Sprite>(img2Path);
        // Only the first path seen for an id is stored. Later heads for the same id leave it
        // unchanged.
        if (!adCaCheDic.ContainsKey(id))
        {
            adCaCheDic.Add(id, img2Path);
        }
        Transform fatetherTrm = headLayer[type == EntityType.HERO ? (int)HeadName.Hero : (int)HeadName.Monster];
        _img.transform.parent = fatetherTrm;
        // This placement is temporary. UpdatePos sets the real position on its next tick.
        _img.transform.localPosition = fatetherTrm.localPosition;
        _img.transform.localScale = m_headImg.transform.localScale;
        return _img;
    }
    #endregion
    #region 小地图按钮服务器规则
    /// <summary>
    /// Toggles the hidden state. Hiding mirrors the hide icon with an x-scale of -1 and slides the
    /// panel left by 8/9 of its width, so a width of 270 gives -240. Showing restores x 4. The
    /// slide is immediate, and only the icon flip is tweened.
    /// </summary>
    void OnHideBtnClick()
    {
        if (m_hideIsRuning)
        {
            return;
        }
        m_hideIsRuning = true;
        m_isHide = !m_isHide;
        Vector3 target;
        float targetX = 4;
        if (m_isHide)
        {
            target = new Vector3(-1, 1, 1);
            targetX = -transform.gameObject.transform.rectTransform().rect.width * 8 / 9;
        }
        else
        {
            target = new Vector3(1, 1, 1);
            targetX = 4;
        }
        Sequence seq = DOTween.Sequence();
        seq.Append(m_hideImage.transform.DOScale(target, 0.1f)).AppendCallback(() =>
        {
            m_hideIsRuning = false;
        });
        // anchoredPosition is set last, so it decides the final position, with y set to 0.
        this.transform.localPosition = new Vector3(targetX, 0);
        transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(targetX, 0);
    }

    void OnAudioBtnClick()
    {
        GameObject audioBtn = CommonTools.FindChildGameObject(gameObject, "audioBtn");
        SoundCtrl ctrl = audioBtn.GetComponent<SoundCtrl>();
        GameObject line = audioBtn.transform.Find("CancelLine").gameObject;
        ctrl.SoundCtrlTurn();
        line.SetActive(!SoundDefine.IsMusicTurnOn);
    }
    /// <summary>
    /// Switches the window manager to the settings layer.
    /// </summary>
    void OnSettingClick()
    {
        WindowManager.instance.SwitchUI(WindowType.SettingLayer);
    }
    /// <summary>
    /// Opens the hero information panel.
    /// </summary>
    void OnHeroInfoClick()
    {
        PanelManager.instance.ShowPanel(PanelType.HeroInfoPanel);
    }
    void ExitGame(object obj)
    {
        WindowManager.instance.SwitchScene(SceneType.Main, WindowType.SceneHome);
    }
    #endregion
}
