/*
 * Connects the game to an Android SDK through Unity's JNI wrappers and turns SDK results into
 * login and logout traffic. Start takes the current Unity activity, builds the bridge object from
 * it and runs Init at once, so every other call depends on Start having run. Init stores callbacks
 * and hands fixed game settings to the bridge. The stored login callback parses a JSON result and,
 * on success, sends a login-verify message with the open id, session id and device id. Some
 * requests go to the bridge instance and others to the activity, and the *Result methods take
 * string messages and update state, windows and the network.
 */
using UnityEngine;
using System;
using LitJson;
using WelvoVo;

public class SDKManager : MonoSingleton<SDKManager>
{
    /// <summary>
    /// Reset to false in Start and set true only at the end of LoginResult.
    /// </summary>
    public bool alreadyInit { get; private set; }
    private const string InitMethodName = "InitSDK";
    private const string LoginMethodName = "Login";
    private const string OnEnterGameMethodName = "EnterGame";
    private const string GetThirdPartyExitFlagName = "GetThirdPartyExitFlag";
    private const string ExitGamegName = "ExitGame";
    private const string LogoutGameName = "LogoutGame";
    private const string SwitchAcountName = "SwitchAccount";
    private const string QuitGameName = "QuitGame";

    private Action<string> initResultCallBack;
    private Action<string> loginCallBack;
    private Action<string> thirdPartyExitCallBack;
    private Action<string> logoutGameCallBack;

    /// <summary>
    /// JNI handles created once in Start and reused by every call below.
    /// </summary>
    private AndroidJavaClass unityClass;
    private AndroidJavaObject unityObj;
    private AndroidJavaClass sdkObjectStatic;
    private AndroidJavaObject sdkObjectIns;

    private static Action<string> jc;

    void Start()
    {
        alreadyInit = false;
        unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        unityObj = unityClass.GetStatic<AndroidJavaObject>("currentActivity");

        sdkObjectStatic = new AndroidJavaClass("com.quaroto.x.XBridge");
        sdkObjectIns = new AndroidJavaObject("com.quaroto.x.XBridge", unityObj);

        QuarotoSdkInit();
    }

    void QuarotoSdkInit()
    {
        // The lambda fills the login slot, so initResultCallBack stays null. It expects JSON with
        // a boolean "Result" and, on success, "OpenId" and "Sid".
        Init(null, (message) =>
        {
            JsonData data = JsonMapper.ToObject(message);
            if ((bool)data["Result"])
            {
                LOGIN_CS_LOGIN_VERIFY_PROTO proto = new LOGIN_CS_LOGIN_VERIFY_PROTO();
                proto.open_id = data["OpenId"].ToString();
                // The crash-reporting user id is set to the open id before the verify message is
                // sent.
                BuglyAgent.SetUserId(proto.open_id);
                proto.sid = data["Sid"].ToString();
                proto.equipment_id = SystemInfo.deviceUniqueIdentifier;

                MonoSingleton<NetworkManager>.instance.SendMsg((ushort)Net_Event.LOGIN_CS_LOGIN_VERIFY, proto);
            }
        });
    }

    public void Init(Action<string> initResultCallBack = null, Action<string> loginCallBack = null, Action<string> logoutCallBack = null)
    {
        string GameName = "belvitor";
        string APPKey = "YOUR_APP_KEY";
        string GameId = "belvitor";
        int ScreenOrientation = 0;
        string ChanelData = string.Empty;

        this.initResultCallBack = initResultCallBack;
        this.logoutGameCallBack = logoutCallBack;
        this.loginCallBack = loginCallBack;
        // Callbacks are stored before the bridge is called, so results arriving afterwards find
        // them in place.
        _Init(GameName, APPKey, GameId, ScreenOrientation, ChanelData);
    }

    public void Login()
    {
        _Login();
    }

    public void SwitchAcount()
    {
        sdkObjectIns.Call(SwitchAcountName);
    }

    public void OnEnterGame(string userID, int serverID, int level,
        string serverName, string roleName, string roleCTime,
        string vipLevel, string factionName, int senceType, string diamondLeft)
    {
        sdkObjectIns.Call(OnEnterGameMethodName, userID, serverID, level, serverName,
            roleName, roleCTime, vipLevel, factionName, senceType, diamondLeft);

    }

    public void OnQuit()
    {
        sdkObjectIns.Call(QuitGameName);
    }

    public void IsThirdPartyExit(Action<string> thirdPartyExitCallBack)
    {
        this.thirdPartyExitCallBack = thirdPartyExitCallBack;
        _IsThirdExit();
    }

    public void OnExitGame()
    {
        Debug.LogError("OnExitGame");
        _ExitGame();
    }

    public void OnLogout()
    {
        Debug.LogError("OnLogout");
        _LogoutGame();
    }

    /// <summary>
    /// These checks only log; the call on sdkObjectIns at the end still runs.
    /// </summary>
    void _Init(string gameName, string appKey, string gameId, int screenOrientation, string chanelData)
    {
        if (unityClass == null)
        {
            Debug.LogError("_jc is null!!!!!!!!");
        }

        if (unityObj == null)
        {
            Debug.LogError("_jc is null!!!!!!!!");
        }

        if (sdkObjectStatic == null)
        {
            Debug.LogError("sdkObject is null!!!!!!!!");
        }

        Debug.Log("Init Start!");

        sdkObjectIns.Call(InitMethodName, gameName, appKey, gameId, screenOrientation, chanelData);
    }

    void _Login()
    {
        sdkObjectIns.Call(LoginMethodName);
    }

    /// <summary>
    /// This flag request goes to the Unity activity, not the bridge instance;
    /// GetThirdPartyExitResult only logs the reply.
    /// </summary>
    void _IsThirdExit()
    {
        unityObj.Call(GetThirdPartyExitFlagName);
    }

    /// <summary>
    /// Exit and logout are also sent to the activity rather than the bridge.
    /// </summary>
    void _ExitGame()
    {

        Debug.LogError("22222222222222222 _ExitGame");
        unityObj.Call(ExitGamegName);
    }

    void _LogoutGame()
    {
        Debug.LogError("AAAAAAAAAAAAA _LogoutGame");
        unityObj.Call(LogoutGameName);
    }

    void InitResult(string message)
    {
    }

    /// <summary>
    /// Passes the raw message to the stored login callback and only then marks alreadyInit.
    /// </summary>
    void LoginResult(string message)
    {
        loginCallBack.Invoke(message);
        alreadyInit = true;
    }

    void GetThirdPartyExitResult(string message)
    {
        Debug.Log(message);
    }

    /// <summary>
    /// Tells the server about the logout, closes the current window and returns to the main scene's
    /// login window. Network state is reset last, after the logout message has been handed to
    /// SendMsg.
    /// </summary>
    void LogoutResult(string message)
    {
        MonoSingleton<NetworkManager>.instance.SendMsg((ushort)Net_Event.LOGIN_CS_LOGOUT, new LOGIN_CS_LOGOUT_PROTO());
        MonoSingleton<WindowManager>.instance.CloseCurrent();
        MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Main, WindowType.GameLogin);
        MonoSingleton<NetworkManager>.instance.ResetState();
    }

    /// <summary>
    /// Same sequence as LogoutResult, so an account switch also ends on the login window with
    /// network state reset.
    /// </summary>
    void SwitchResult(string message)
    {
        MonoSingleton<NetworkManager>.instance.SendMsg((ushort)Net_Event.LOGIN_CS_LOGOUT, new LOGIN_CS_LOGOUT_PROTO());
        MonoSingleton<WindowManager>.instance.CloseCurrent();
        MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Main, WindowType.GameLogin);
        MonoSingleton<NetworkManager>.instance.ResetState();
    }

    /// <summary>
    /// 复制文本到剪贴板.
    /// </summary>
    /// <param name="text">Text.</param>
    public void ClipBoardFunc(string text)
    {
        sdkObjectIns.Call("CopyTextToClipboard", text);
    }
}
