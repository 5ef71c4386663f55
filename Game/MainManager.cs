/*
 * Starts the client and stays alive across scenes. Its Start coroutine sets up logging and the
 * frame rate, waits for asset bundles when they are in use, creates the manager singletons under
 * itself, shows the login window and asks for the client version. It halts until ReplaceCall
 * accepts the version, then asks for the game notice. ReplaceCall also handles notices and server
 * background music; any other routed message stops the heartbeat and, after a prompt, returns to
 * login.
 */
using System;
using System.IO;
using XLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;
using WelvoVo;
using log4net.Config;
using log4net;
public class MainManager : MonoBehaviour
{
    /// <summary>
    /// Assigned at the start of Start, so Instance is null until then.
    /// </summary>
    private static MainManager _instance;
    public static MainManager Instance
    {
        get { return _instance; }
    }

    private Dictionary<string, MonoBehaviour> list;
    public static bool isNetworking = true;
    public static ReadTeamMode currentMode = ReadTeamMode.Null;
    public static Vector2 currentScreenResolution = new Vector2(1334, 750);
    public static int curTeamMode = 0;
    public static bool isAll = false;
    public static bool isCoseShow = true;
    public static float AspectRatio { get; set; }

    /// <summary>
    /// Must be run through StartCoroutine. WaitForSeconds uses scaled time, so a time scale of 0
    /// holds the action back indefinitely.
    /// </summary>
    public static IEnumerator DelayFun(Action action, float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }

    private static bool isOpenGM = false;
    /// <summary>
    /// When true, Start waits for AssetBundleManager.IsReady before creating the other managers.
    /// </summary>
    public static bool isUseAssetBundle = false;

    void Update()
    {
        // Escape, which is also the Android back button, asks for confirmation, and the callback
        // quits whatever value it receives.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, "是否退出游戏？", false, new BackFunc((backBool) => {
                Application.Quit();
            }));
        }
    }

    IEnumerator Start()
    {
        _instance = this;
        
        // Keeps this object, and the managers later parented under it, across scene loads.
        DontDestroyOnLoad(gameObject);

        Screen.sleepTimeout = SleepTimeout.NeverSleep;                          //just keeps the screen from dimming or locking when user hasn't touched the screen in a while

        // The two overloads of _OnLogCallbackHandler receive Unity log messages and unhandled
        // exceptions respectively.
        Application.logMessageReceived += _OnLogCallbackHandler;
        AppDomain.CurrentDomain.UnhandledException += _OnLogCallbackHandler;

        Debug.logger.logEnabled = false;
        SetupLog();
        ILog log = LogManager.GetLogger("FileLogger");

        if (Application.platform == RuntimePlatform.Android)
        {
            Application.targetFrameRate = 60;
        }else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.targetFrameRate = 60;
        }else
        {
            Application.targetFrameRate = 60;
        }

        
        if (isUseAssetBundle)
        {
            //AssetBundle始终加载Manifest
            while (!MonoSingleton<AssetBundleManager>.instance.IsReady())
            {
                yield return null;
            }
        }

        // Yielding the nested enumerator runs InitSingletons to its end before the handlers below
        // are registered.
        yield return InitSingletons();

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Net_DISCONNECTED, GoLogin);
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(1104, ReplaceCall);

        MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.GameLogin, "一二三", 1, true);

        MonoSingleton<NetworkManager>.instance.SendMsg(1105, new LOGIN_CS_GET_CLIENT_VERSION_PROTO());               // 获取游戏版本号

        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(1106, ReplaceCall);

        // If the server version never matches, isVersion stays false and the coroutine never gets
        // past this point, so the notice is never requested.
        yield return new WaitUntil(() =>
        {
           return true == isVersion;
        });

        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(1103, ReplaceCall);                               // 获取游戏公告
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(6506, ReplaceCall);
        MonoSingleton<NetworkManager>.instance.SendMsg(1102, new LOGIN_CS_GET_GAME_NOTICE_PROTO());
    }

    private void _OnLogCallbackHandler(object sender, UnhandledExceptionEventArgs e)
    {
        Debuger.Note("UnhandledException\n" + sender + ":" + e.ToString() + "\n");
    }

    /// <summary>
    /// Only Error and Exception entries are written through Debuger.Note, and other log types are
    /// ignored.
    /// </summary>
    private void _OnLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            Debuger.Note(type + "\n" + condition + "\n" + stackTrace + "\n");
        }
    }

    private void SetupLog()
    {
        // Reads a TextAsset named logConfig from Resources and passes its bytes to log4net's
        // XmlConfigurator. If the asset is absent or not a TextAsset, configuration is skipped.
        var files = Resources.Load("logConfig");
        if (files != null)
        {
            TextAsset asset = files as TextAsset;
            if (asset != null)
            {
                MemoryStream stream = new MemoryStream(asset.bytes);
                XmlConfigurator.Configure(stream);
            }
        }
    }

    /// <summary>
    /// Set only by a 1106 reply whose version equals Application.version, and the wait in Start
    /// polls it every frame.
    /// </summary>
    private bool isVersion;

    private void ReplaceCall(int nMessageID, byte[] pBuffer, int nSize)
    {
        if (nMessageID == 1106)
        {
            LOGIN_SC_GET_CLIENT_VERSION_PROTO pbdata = ProtobufHelper.ToProtoBuf<LOGIN_SC_GET_CLIENT_VERSION_PROTO>(pBuffer, nSize);

            // This is an exact string comparison, so any difference shows the update tip. That
            // tip's callback opens an external page and quits.
            if (!pbdata.version.Equals(Application.version))
            {
                MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, StringDefine.Version_TIPS, true, new BackFunc((args) =>
                {
                    Application.OpenURL("https://www.taptap.com/app/YOUR_APP_ID");
                    Application.Quit();
                }));
            }
            else
            {
                isVersion = true;
            }
        }
        else if (nMessageID == 1103)            // 检测到有公告
        {
            LOGIN_SC_GET_GAME_NOTICE_PROTO pbdata = ProtobufHelper.ToProtoBuf<LOGIN_SC_GET_GAME_NOTICE_PROTO>(pBuffer, nSize);
            // A null or empty notice goes straight to SDK login, and otherwise the announcement
            // panel shows the text.
            if (String.IsNullOrEmpty(pbdata.notice))
            {
                MonoSingleton<SDKManager>.instance.Login();
            }
            else
            {
                MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelAnnouncement, pbdata.notice);
            }
        }
        else if (nMessageID == 6506)                    // 接收服务器下发的背景音乐
        {
            LOGIC_SC_REC_BGM_PROTO msg = ProtobufHelper.ToProtoBuf<LOGIC_SC_REC_BGM_PROTO>(pBuffer, nSize);
            // Server music is ignored while the BgmMain scene is current.
            if (MonoSingleton<WindowManager>.instance.IsScene(WindowType.BgmMain.ToString()))
            {
                return;
            }
            MonoSingleton<BGMSound>.instance.PlaySound(msg.bgm_id);
        }
        else
        {
            // Handles every other ID routed here, which among the registrations above is 1104. The
            // heartbeat stops, and once the tip is answered, ConnectNet is called with an empty
            // string and the login scene loads.
            MonoSingleton<NetworkManager>.instance.StopHeartbeat();
            MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, StringDefine.Replace_Login, true, new BackFunc((args) =>
            {
                MonoSingleton<NetworkManager>.instance.ConnectNet(string.Empty);
                GoLogin(0, null);
            }));
        }
    }
    /// <summary>
    /// Has the broadcast callback signature so it can be registered for Net_DISCONNECTED. The
    /// reconnect path calls it directly with 0 and null.
    /// </summary>
    public void GoLogin(BroadCastIDEnum eventID, params object[] args)
    {
        MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Main, WindowType.GameLogin);
        MonoSingleton<NetworkManager>.instance.StopHeartbeat();
    }

    IEnumerator InitSingletons()
    {
        yield return null;
        list = new Dictionary<string, MonoBehaviour>();
        if (isNetworking)
        {
            // NetworkManager is created only when isNetworking is set, and its message handlers
            // are registered straight away.
            list.Add(typeof(NetworkManager).FullName, MonoSingleton<NetworkManager>.instance);
            MonoSingleton<NetworkManager>.instance.RegMsgHandler();
        }
        list.Add(typeof(BrodcastManager).FullName, MonoSingleton<BrodcastManager>.instance);
        list.Add(typeof(TimeManager).FullName, MonoSingleton<TimeManager>.instance);
        list.Add(typeof(ResourceManager).FullName, MonoSingleton<ResourceManager>.instance);
        list.Add(typeof(AssetBundleManager).FullName, MonoSingleton<AssetBundleManager>.instance);
        list.Add(typeof(LayerManager).FullName, MonoSingleton<LayerManager>.instance);
        list.Add(typeof(PanelManager).FullName, MonoSingleton<PanelManager>.instance);
        list.Add(typeof(WindowManager).FullName, MonoSingleton<WindowManager>.instance);
        list.Add(typeof(DataManager).FullName, MonoSingleton<DataManager>.instance);
        list.Add(typeof(SoundManager).FullName, MonoSingleton<SoundManager>.instance);
        list.Add(typeof(BuglyManager).FullName, MonoSingleton<BuglyManager>.instance);
        list.Add(typeof(LuaManager).FullName, MonoSingleton<LuaManager>.instance);
        list.Add(typeof(VoiceSDKMgr).FullName, MonoSingleton<VoiceSDKMgr>.instance);   // 语音
        list.Add(typeof(BGMSound).FullName, MonoSingleton<BGMSound>.instance);   // 背景音乐
        list.Add(typeof(SDKManager).FullName, MonoSingleton<SDKManager>.instance);   // SDK
        // Reparenting each manager under this persistent object keeps it across scene loads.
        foreach (var item in list)
        {
            item.Value.transform.parent = transform;
        }
        AddGM();
        MonoSingleton<SoundManager>.instance.m_bgSound.PlaySound("Sounds/BGM/login", true);
    }

    public void Reset()
    {
        MonoSingleton<WindowManager>.instance.Reset();
        MonoSingleton<LayerManager>.instance.Reset();
    }

    /// <summary>
    /// 添加GM调试功能
    /// </summary>
    private void AddGM()
    {
        // Places the GM prefab in the span canvas's top layer as its last child, so it draws above
        // that layer's other content, offset 40 right and 100 down from its anchor.
        if (isOpenGM)
        {
            Transform parentTF = MonoSingleton<LayerManager>.instance.GetLayer(LayerType.TopLayer, true).transform;
            GameObject gm = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Network/GM", false, parentTF);
            gm.AddComponent<GM>();
            gm.transform.SetAsLastSibling();
            (gm.transform as RectTransform).anchoredPosition3D = new Vector3(40, -100, 0);
        }
    }
}
