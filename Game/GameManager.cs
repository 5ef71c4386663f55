/*
 * Sets up a scene. Awake publishes the first instance as the static singleton, shows the control
 * canvas, registers two network message handlers, caches manager singletons, starts resource
 * preload and launches the Begin coroutine that builds extra UI. Update polls until resources,
 * pools and sound report ready, then sends a ready message chosen by scene name. Fight-end and
 * game-state messages then drive the game-over UI, result music and GameStatus broadcasts. Quality
 * switches show or hide a camera shadow plane and toggle simple shadows on entities.
 */
using WelvoVo;
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    // 单例模式
    static private GameManager mInstance;
    /// <summary>
    /// Null until the first Awake runs. Later GameManager instances never replace it, though they
    /// still run the rest of their own Awake.
    /// </summary>
    static public GameManager instance
    {
        get { return mInstance; }
    }

    public ResourceManager resourceM;

    public NetworkManager NetworkM;

    public DataManager dataM;

    public EffectManager effectM;

    public MonsterManager monsterM;

    public HeroManager heroM;

    public SoundManager soundM;

    public EntityManager entityM;

    public MapManager mapM;

    public BrodcastManager brodcastM;

    public FlyManager flyM;

    public BattleInfoManager battleInfoM;

    public ObjectPoolManager objectPoolM;

    public Transform HeroNode;
    public Transform MonsterNode;
    public Transform ItemNode;

    public GameViewManager gameView;


    private EquipManager equipManager;

    public void Awake()
    {
        if (!mInstance)
        {
            mInstance = this;
        }

        m_gameReady = false;
        IsGameOver = false;

        // GameObject.Find only locates active objects, so ControlCanvas must be active in the
        // scene when Awake runs for the next line to have an object to act on.
        m_controlCanvas = GameObject.Find("ControlCanvas");
        m_controlCanvas.SetActive(true);
        MonoSingleton<LayerManager>.instance.CreateOutSide(m_controlCanvas.transform);

		// Registered here so that fight-end (15103) and game-state (15113) messages reach
		// NetMsgHandler from Awake onward.
		RegNetMsgHandler ();

        // Each MonoSingleton instance is cached in a public field, so other code can reach the
        // managers through GameManager.instance.
        resourceM = MonoSingleton<ResourceManager>.instance;
        dataM = MonoSingleton<DataManager>.instance;
        effectM = MonoSingleton<EffectManager>.instance;
        monsterM = MonoSingleton<MonsterManager>.instance;
        heroM = MonoSingleton<HeroManager>.instance;
        soundM = MonoSingleton<SoundManager>.instance;
        entityM = MonoSingleton<EntityManager>.instance;
        mapM = MonoSingleton<MapManager>.instance;
        brodcastM = MonoSingleton<BrodcastManager>.instance;
        flyM = MonoSingleton<FlyManager>.instance;
        battleInfoM = MonoSingleton<BattleInfoManager>.instance;
        equipManager = MonoSingleton<EquipManager>.instance;
        objectPoolM = MonoSingleton<ObjectPoolManager>.instance;
        gameView = MonoSingleton<GameViewManager>.instance;

        // The local is not used afterwards; only the instance access itself matters here.
        var friendData = FriendData.instance;

        m_gameState = 0;

        // Preload only starts here. CheckPreLoad in Update waits for m_resourceReady, along with
        // the pool and sound flags, before reporting ready to the server.
        resourceM.ResourcePreLoad();

        ResetGameData();
        // Started by name, so it can also be stopped by name. Its first step waits until the end
        // of the current frame.
        StartCoroutine("Begin");

        //set shadow data according to the preloaded data, because the high quality is the default value
		LowQuality ();
        // The stored fix-telerod and quality settings are reapplied twice, at 0.1 s and 1 s after
        // Awake, after the low-quality default has been requested.
        Invoke("CheckQuality", 0.1f);
        Invoke("CheckQuality", 1f);
        // As with friendData above, the local goes unused.
        var dssData = DSData.instance;
    }
    /// <summary>
    /// Writes each setting back with the value it already holds. Whatever SetVal does on assignment
    /// therefore runs again for the stored fix-telerod and quality-level values. PlayMusic repeats
    /// the same two writes.
    /// </summary>
    public void CheckQuality()
    {
        SettingData sd = DataManager.instance.m_settingdata;
        sd.SetVal(SettingProp.IS_FIX_TELEROD, sd.GetVal(SettingProp.IS_FIX_TELEROD));
        sd.SetVal(SettingProp.QUALITY_LEVEL, sd.GetVal(SettingProp.QUALITY_LEVEL));
    }
    /// <summary>
    /// 大厅插入准备完成
    /// </summary>
    public void HallFinish()
    {
        // The first four locals are never read; only their instance accesses matter. After them,
        // leaving messages are requested and CreateTeamWaiting is called on the team data.
        FlagData c = FlagData.instance;
        ExpressData d = ExpressData.instance;
        PlayerInfoData p = PlayerInfoData.instance;
        AchievementData ach = AchievementData.instance;
        FriendData.instance.GetLeavingMessage();
        TeamData td = TeamData.instance;

        TeamData.instance.CreateTeamWaiting();
    }

    /// <summary>
    /// Called once from Awake, before Begin is started, to clear the skill data DataManager holds.
    /// </summary>
    private void ResetGameData()
    {
        // clear skill data
        MonoSingleton<DataManager>.instance.ClearSkillData();
    }

    LongTouchSkillTips tips; 
    /// <summary>
    /// Creates the tips object on first access. It instantiates the SkillLongTouchTips prefab under
    /// ControlCanvas, names it, hides it and caches its LongTouchSkillTips component. Unity's
    /// overloaded null check also makes it rebuild the tips if the cached component was destroyed.
    /// </summary>
    public LongTouchSkillTips SkillTips
    {
        get
        {
            if (tips == null)
            {
                var g = ResourceManager.instance.CreateGameObject("Prefabs/UI/TIPS/SkillLongTouchTips", false, GameObject.Find("ControlCanvas").transform);
                g.name = "SkillLongTouchTips";
                g.SetActive(false);
                tips = g.GetComponent<LongTouchSkillTips>();
            }
            return tips;
        }
    }

    /// <summary>
    /// After the current frame ends, in the Game scene only, it adds RuneList, StoneList and
    /// PropProgress on new children of ControlCanvas, plus an expression button. A further 0.05 s
    /// later it repositions two HUD elements, using one layout for the Windows player or editor and
    /// another for every other platform.
    /// </summary>
    IEnumerator Begin()
    {
        yield return new WaitForEndOfFrame();
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Game"))
        {
            Transform tf = GameObject.Find("ControlCanvas").transform;
            GameObject newGo = new GameObject();
            newGo.transform.SetParent(tf);
            runeM = newGo.AddComponent<RuneList>();

            newGo = new GameObject();
            newGo.transform.SetParent(tf);
            stoneM = newGo.AddComponent<StoneList>();

            
            newGo = new GameObject();
            newGo.transform.SetParent(tf);
            newGo.gameObject.AddComponent<PropProgress>();

            Button button = ResourceManager.instance.CreateGameObject("Prefabs/Item/Parts/ExpressionBtn",false, m_controlCanvas.transform).GetComponent<Button>();
            RectTransform rt = button.transform as RectTransform;
            // With the pivot and both anchors at (0, 1), the button's top-left corner is pinned to
            // the canvas's top-left corner. The anchored position then puts it 250 units below
            // that corner.
            rt.pivot = new Vector2(0, 1);
            rt.anchorMin = new Vector2(0, 1); rt.anchorMax = new Vector2(0, 1); rt.anchoredPosition3D = new Vector3(0, -250, 0);
            // A click plays the button sound and asks WindowManager to switch to the ExpressRound
            // window.
            button.onClick.AddListener(() => { SoundDefine.PlayEffectOfButton(); WindowManager.instance.SwitchUI(WindowType.ExpressRound); });
            
        }
        yield return new WaitForSeconds(0.05f);
        // Either lookup may return null, for example when the object is inactive; the null checks
        // below skip that element.
        GameObject showAttribute = GameObject.Find("ControlCanvas/ShowAttribute");
        GameObject posText = GameObject.Find("ControlCanvas/TopLeftBg/PosText");
        // Only Windows player and editor take this branch; every other platform gets the layout in
        // the else branch.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (showAttribute != null)
            {
                (showAttribute.transform as RectTransform).anchoredPosition3D = new Vector3(-221, 0, 0);
            }
            if (posText != null)
            {
                (posText.transform as RectTransform).anchoredPosition3D = new Vector3(-60, 110, 0);
                ((posText.transform.Find("PosTextEx") as RectTransform).transform as RectTransform).anchoredPosition3D = new Vector3(145f, 0, 0);
            }
        }
        else
        {
            if (showAttribute != null)
            {
                (showAttribute.transform as RectTransform).anchoredPosition3D = new Vector3(-221, 120, 0);
            }
            if (posText != null)
            {
                (posText.transform as RectTransform).anchoredPosition3D = new Vector3(-203, 0, 0);
            }
        }
        
    }
    private void Start()
    { 
        Debuger.Log("GameManager Start");
    }

    void Update()
    {
        CheckPreLoad();
    }

    /// <summary>
    /// m_gameReady latches. Once all three ready flags are true, SendNetReady runs once, and later
    /// frames skip the check.
    /// </summary>
    void CheckPreLoad()
    {
        if (!m_gameReady)
        {
            if (ResourceManager.instance.m_resourceReady
               && ObjectPoolManager.instance.m_poolReady
                && SoundManager.instance.m_soundReady)
            {
                m_gameReady = true;

                SendNetReady();
            }
        }
    }

    /// <summary>
    /// Starts background music from the game base directory and the forest environment sound. It
    /// then reapplies the two stored settings the same way CheckQuality does.
    /// </summary>
    void PlayMusic()
    {
        MonoSingleton<SoundManager>.instance.m_bgSound.PlaySoundDir(SoundDefine.gameBgBaseDir, 5);
        MonoSingleton<SoundManager>.instance.m_envSound.PlaySound(SoundDefine.gameEviBaseDir + "forest", true, 0f);

        SettingData sd = DataManager.instance.m_settingdata;
        sd.SetVal(SettingProp.IS_FIX_TELEROD, sd.GetVal(SettingProp.IS_FIX_TELEROD));
        sd.SetVal(SettingProp.QUALITY_LEVEL, sd.GetVal(SettingProp.QUALITY_LEVEL));
    }


    /// <summary>
    /// Runs only from SendNetReady in the Game scene, right after the load-confirm message is sent.
    /// </summary>
    void CreateGameCache()
    {
        // inital stone game data cache
        StoneGameData stoneDataCache = StoneGameData.instance;
        stoneDataCache.SetData(null);
    }

    /// <summary>
    /// Chooses by active scene name. The Game scene sends message 15101 with an empty load-confirm
    /// proto and sets up the stone cache. The Hall scene sends 5000 carrying the user's dbid. Any
    /// other scene sends nothing.
    /// </summary>
    public void SendNetReady()
    {
		String currScene = SceneManager.GetActiveScene().name;
        if (currScene.Equals(SceneType.Game.ToString()))
        {
            // 发送准备完毕
            FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO param = new FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO();
            MonoSingleton<NetworkManager>.instance.SendMsg(15101, param);
            CreateGameCache();
        }
        else if (currScene.Equals(SceneType.Hall.ToString()))
        {
            LOGIN_CS_LOAD_PLAYER_PROTO param = new LOGIN_CS_LOAD_PLAYER_PROTO();
            param.dbid = UserData.instance.dbid;
            MonoSingleton<NetworkManager>.instance.SendMsg(5000, param);
        }
    }

    /// <summary>
    /// Adds two heroes locally without server data: entity 99 is marked as the local player, and
    /// entity 88 is a second hero. It then broadcasts minimap hero, minimap vision and skill-init
    /// events.
    /// </summary>
    void AddDemoHero()
    {
        Vector3[] heroPosAry = new Vector3[] { new Vector3(5.8f, 0.1f, -8.2f),
                                        new Vector3(7.6f, 0.1f, 8.1f),
                                        new Vector3(-7.3f, 0.1f, 7f)
                                    };


        Vector3 heroPos = heroPosAry[UnityEngine.Random.Range(0, heroPosAry.Length - 1)];
        heroPos = new Vector3(8.3f, 1.81f, 31.7f);

        EntityData data = new EntityData();

        data.m_isMe = true;

        data.m_entityID = 99;
        data.SetInt("gridX", 40);
        data.SetFloat("gridY", 160);
        data.SetInt("dir", 21);

        data.InitDataByID(EntityType.HERO, 1);
        data.Print();

        // Only the hero marked m_isMe is stored as m_heroWC and given camera control; the second
        // hero is just added.
        HeroManager.instance.m_heroWC = HeroManager.instance.AddHero(data) as HeroWithControl;
        HeroManager.instance.m_heroWC.InitCameraControl();

        data = new EntityData();

        data.m_isMe = false;
        data.m_entityID = 88;
        data.SetInt("gridX", 40);
        data.SetFloat("gridY", 164);
        data.SetInt("dir", 1);

        data.InitDataByID(EntityType.HERO, 2);
        data.Print();

        HeroManager.instance.AddHero(data);

        BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_hero);
        BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_vision, false);
        BrodcastManager.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
    }

    void AddDemoMonster()
    {
    }

    /// <summary>
    /// Places seven buff items, IDs 1 through 7, along grid row 155, with x stepping down by 4 from
    /// 44 to 20.
    /// </summary>
    void AddDemoItem()
    {
        EntityData data = new EntityData();
        data.m_entityID = 1;
        Item item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/AttackBuff" ,false)), MonoSingleton<MapManager>.instance.GridToPos(44, 155));

        data = new EntityData();
        data.m_entityID = 2;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/DefenceBuff", false)), MonoSingleton<MapManager>.instance.GridToPos(40, 155));

        data = new EntityData();
        data.m_entityID = 3;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/HealthBuff", false)), MonoSingleton<MapManager>.instance.GridToPos(36, 155));

        data = new EntityData();
        data.m_entityID = 4;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/MagicAttackBuff", false)), MonoSingleton<MapManager>.instance.GridToPos(32, 155));

        data = new EntityData();
        data.m_entityID = 5;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/MagicDefenceBuf", false)), MonoSingleton<MapManager>.instance.GridToPos(28, 155));

        data = new EntityData();
        data.m_entityID = 6;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/MapViewBuff", false)), MonoSingleton<MapManager>.instance.GridToPos(24, 155));

        data = new EntityData();
        data.m_entityID = 7;
        item = MonoSingleton<ItemManager>.instance.AddItem(data);
        item.InitWithResource(Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Item/Buff/SpeedBuff", false)), MonoSingleton<MapManager>.instance.GridToPos(20, 155));
    }

    /// <summary>
    /// Returns null when the type is not hero, monster or item, or when the matching node is
    /// unassigned or destroyed, so callers must handle null.
    /// </summary>
    public Transform GetNodeBYType(EntityType type)
    {
        if (type == EntityType.HERO)
        {
            if (HeroNode)
                return HeroNode.transform;
        }
        else if (type == EntityType.MONSTER)
        {
            if (MonsterNode)
                return MonsterNode.transform;
        }
        else if (type == EntityType.ITEM)
        {
            if (ItemNode)
                return ItemNode.transform;
        }
        return null;
    }

    /// <summary>
    /// Both IDs are dispatched to NetMsgHandler below. An ID added here needs a matching case
    /// there, or it falls into the empty default.
    /// </summary>
    void RegNetMsgHandler()
    {
        int[] msgAry = new int[] {
                                    15103,
                                    15113
                                };

        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgAry, NetMsgHandler);
    }

    void GoToSelectHero()
    {
    }
 /// <summary>
 /// Assigned only by Begin in the Game scene; outside it both stay null.
 /// </summary>
 public RuneList runeM { get; private set; }
 public StoneList stoneM { get; private set; }

    /// <summary>
    /// 15103 ends the fight: it shows the result page and picks result music. 15113 stores the new
    /// game state and rebroadcasts it.
    /// </summary>
    void NetMsgHandler(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case 15103:
                {
                    FIGHT_SC_FIGHT_END_PROTO param = ProtobufHelper.ToProtoBuf<FIGHT_SC_FIGHT_END_PROTO>(pBuffer, nSize);
                    Debuger.DLog("<color=yellow>FIGHT_SC_FIGHT_END:" + CommonTools.ObjectToJson(param) + "</color>");

                    // battle_type 1 selects monkey mode for MainManager.currentMode; any other
                    // value selects battle mode.
                    MainManager.currentMode = param.battle_type.Equals(1) ? ReadTeamMode.monkey : ReadTeamMode.battle;
                    // Once set, it stays true for this instance; only Awake sets it to false.
                    IsGameOver = true;
                    // Hiding ControlCanvas takes away the in-fight controls while the game-over
                    // page is shown.
                    m_controlCanvas.SetActive(false);

                    WindowManager.instance.SwitchUI(WindowType.GameOverPage, param);

                    // Object sounds are cleared before the result track is chosen below.
                    SoundManager.instance.RemoveAllObjSound();
                    
                    for (int i = 0; i < param.fightInfo.Count; i++)
                    {
                        // The local player is matched by player_id (its dbid, as GameOverPage reads it); if it
                        // is missing from fightInfo, no result music plays.
                        if (param.fightInfo[i].player_id == long.Parse(UserData.instance.dbid))
                        {
                            // Only rank 1 plays the success track; any other rank, such as 2 or 3,
                            // plays the failure track. The loop stops at the first matching
                            // player.
                            if (param.fightInfo[i].rank == 1)
                            {
                                SoundManager.instance.m_bgSound.PlaySound("Sounds/BGM/clearance-success", false, 0f);
                            }
                            else
                            {
                                SoundManager.instance.m_bgSound.PlaySound("Sounds/BGM/clearance-fail", false, 0f);
                            }
                            break;
                        }
                    }

                    // Voice chat is left whether or not the local player was found in fightInfo.
                    VoiceSDKMgr.instance.LeaveChannel();
                }
                break;
            case 15113:
                {
                    FIGHT_SC_UPDATE_GAME_STATE_PROTO param = ProtobufHelper.ToProtoBuf<FIGHT_SC_UPDATE_GAME_STATE_PROTO>(pBuffer, nSize);
                    Debuger.Log("<color=yellow>FIGHT_SC_UPDATE_GAME_STATE:" + CommonTools.ObjectToJson(param) + "</color>");

                    // Holds the latest server state. It starts at 0 in Awake and is sent as the
                    // GameStatus broadcast payload.
                    m_gameState = param.state;

                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.GameStatus, m_gameState);
                }
                break;
            default:
                break;
        }
    }

    GameObject m_controlCanvas = null;

    /// <summary>
    /// Set once by CheckPreLoad to stop repeated ready messages; Awake resets it to false.
    /// </summary>
    bool m_gameReady = false;
    bool m_gameOver = false;
    /// <summary>
    /// Only this class sets it: false in Awake and true on the fight-end message.
    /// </summary>
    public bool IsGameOver
    {
        get { return m_gameOver; }
        private set { m_gameOver = value; }
    }

    public int m_gameState = 0;

    /// <summary>
    /// Both quality switches act through a 0.1 s Invoke rather than immediately.
    /// </summary>
    public void HighQuality()
    {
        //open shadow
        Invoke("EnableShadow", 0.1f);
    }
    public void LowQuality()
    {
        //free shadow
        Invoke("DisableShadow", 0.1f);
    }

    /// <summary>
    /// Shows the camera's ShadowPlane child if present, sets up the controlled hero's shadow plane
    /// when that hero exists, and switches heroes and monsters off simple shadows. Camera.main must
    /// exist, because Find is called on it without a check.
    /// </summary>
    void EnableShadow()
    {
        Transform shadowNode = Camera.main.transform.Find("ShadowPlane");
        if (shadowNode)
            shadowNode.gameObject.SetActive(true);

        if (HeroManager.instance.m_heroWC)
            HeroManager.instance.m_heroWC.InitShadowPlane();

        HeroManager.instance.ShowShadowSimple(false);
        MonsterManager.instance.ShowShadowSimple(false);
    }

    /// <summary>
    /// Mirrors EnableShadow: it hides the plane and switches heroes and monsters to simple shadows.
    /// The controlled hero gets no separate call here.
    /// </summary>
    void DisableShadow()
    {
        Transform shadowNode = Camera.main.transform.Find("ShadowPlane");
        if (shadowNode)
            shadowNode.gameObject.SetActive(false);

        HeroManager.instance.ShowShadowSimple(true);
        MonsterManager.instance.ShowShadowSimple(true);
    }
}
