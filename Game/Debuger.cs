/*
 * Routes debug messages to an assignable LogFun callback, gated by the EnableLog switch or by
 * letters in a device ID set through Init. Note forwards unconditionally, and the other methods
 * prefix a local-time stamp. Nothing is written while LogFun is null.
 */
using System;

public class Debuger
{
   
    public static bool EnableLog = false;

    static string deviceID = "";


    public static Action<object> LogFun;

    /// <summary>
    /// Until this runs the ID is empty, so the lettered methods follow EnableLog alone.
    /// </summary>
    public static void Init(string _id)
    {
        deviceID = _id;
    }

    /// <summary>
    /// Unlike the other methods, this ignores EnableLog and adds no time stamp.
    /// </summary>
    public static void Note(object msg)
    {
        if (LogFun != null)
        {
            LogFun(msg);
        }
    }

  
    public static void Log(object msg, object context = null)
    {
        if (EnableLog && LogFun != null)
        {
            LogFun(addTimeMsg(msg));
        }
    }

    /// <summary>
    /// For device ID "AC", ALog and CLog write even with EnableLog off, while BLog does not.
    /// </summary>
    public static void ALog(object msg, object context = null)
    {
        if(deviceID.IndexOf("A") != -1 || EnableLog)
        {
            if (LogFun != null)
            {
                LogFun(addTimeMsg(msg));
            }
        }
    }

    public static void BLog(object msg, object context = null)
    {
        if (deviceID.IndexOf("B") != -1 || EnableLog)
        {
            if (LogFun != null)
            {
                LogFun(addTimeMsg(msg));
            }
        }
    }

    public static void CLog(object msg, object context = null)
    {
        if (deviceID.IndexOf("C") != -1 || EnableLog)
        {
            if (LogFun != null)
            {
                LogFun(addTimeMsg(msg));
            }
        }
    }

    public static void DLog(object msg, object context = null)
    {
        if (deviceID.IndexOf("D") != -1 || EnableLog)
        {
            if (LogFun != null)
            {
                LogFun(addTimeMsg(msg));
            }
        }
    }

    public static void ELog(object msg, object context = null)
    {
        if (deviceID.IndexOf("E") != -1 || EnableLog)
        {
            if (LogFun != null)
            {
                LogFun(addTimeMsg(msg));
            }
        }
    }

    /// <summary>
    /// A null message is returned unstamped, so LogFun receives null.
    /// </summary>
    static object addTimeMsg(object msg)
    {
        if (msg != null)
        {
            msg = DateTime.Now.ToString("m:s_ms  ") + msg;
        }

        return msg;
    }

    static string addTimeMsg(string msg)
    {
        msg = DateTime.Now.ToString("m:s_ms  ") + msg;
        return msg;
    }
}
