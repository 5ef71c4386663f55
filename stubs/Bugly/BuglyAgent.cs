// Stands in for the Bugly crash-report plugin's BuglyAgent: each call writes a log line.
using UnityEngine;

public enum LogSeverity
{
    LogInfo
}

public static class BuglyAgent
{
    /// <summary>
    /// Only logs the id; the Bugly plugin starts crash reporting with it here.
    /// </summary>
    public static void InitWithAppId(string appId)
    {
        Debug.Log("[Bugly] init " + appId);
    }

    public static void EnableExceptionHandler()
    {
        Debug.Log("[Bugly] exception handler enabled");
    }

    public static void PrintLog(LogSeverity level, string message)
    {
        Debug.Log("[Bugly] " + level + " " + message);
    }

    public static void DebugLog(string tag, string format, params object[] args)
    {
        Debug.Log("[Bugly] " + tag + " " + string.Format(format, args));
    }

    public static void SetUserId(string userId)
    {
        Debug.Log("[Bugly] user " + userId);
    }
}
