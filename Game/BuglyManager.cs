using UnityEngine;

public class BuglyManager : MonoSingleton<BuglyManager>
{
#if UNITY_ANDROID
    private const string AndroidAppId = "YOUR_ANDROID_APP_ID";

#elif UNITY_IOS
    private const string IOSAppId = "YOUR_IOS_APP_ID";

#endif
    void InitBuglySDK()
    {
#if UNITY_ANDROID
        BuglyAgent.InitWithAppId(AndroidAppId);

#elif UNITY_IOS
        BuglyAgent.InitWithAppId(IOSAppId);

#endif
        BuglyAgent.EnableExceptionHandler();
        BuglyAgent.PrintLog(LogSeverity.LogInfo, "Init the bugly sdk");
    }

    void Awake()
    {
        InitBuglySDK();

        BuglyAgent.DebugLog("Demo.Awake()", "Screen: {0} x {1}", Screen.width, Screen.height);
    }

}
