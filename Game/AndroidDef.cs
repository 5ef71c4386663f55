/*
 * Reads device state through Unity's Android bridge. The constants name the Java player class, its
 * static current-activity field and two methods on that activity. AndroidMethod calls those
 * methods and parses the strings they return, and CallStatic invokes any static int method by
 * class and method name.
 */
using UnityEngine;

public class AndroidDef
{
    public static readonly string CalssName = "com.unity3d.player.UnityPlayer";
    public static readonly string CurrentActivity = "currentActivity";
    public static readonly string MethonNameOfGetBatteryState = "MonitorBatteryState";
    public static readonly string MethonNameOfGetWifiState = "ObtainWifiInfo";
}

public class AndroidMethod
{
    /// <summary>
    /// 获取电量总数
    /// </summary>
    /// <returns>电量</returns>
    public static int GetBatteryState()
    {
        string sz = string.Empty;
        int battery = -1;
        var unityPlayerClass = new AndroidJavaClass(AndroidDef.CalssName);
        var curActivityObj = unityPlayerClass.GetStatic<AndroidJavaObject>(AndroidDef.CurrentActivity);
        // The activity method returns a '|'-separated string, and only the first field is parsed;
        // int.Parse throws if that field isn't an integer.
        sz = curActivityObj.Call<string>(AndroidDef.MethonNameOfGetBatteryState);
        string[] arr = sz.Split('|');
        if (arr.Length > 0)
            battery = int.Parse(arr[0]);
        return battery;
    }

    /// <summary>
    /// 获取wifi状态
    /// </summary>
    /// <returns>wifi状态</returns>
    public static int GetWifiState()
    {
        string sz = string.Empty;
        int wifi = 1;
        var unityPlayerClass = new AndroidJavaClass(AndroidDef.CalssName);
        var curActivityObj = unityPlayerClass.GetStatic<AndroidJavaObject>(AndroidDef.CurrentActivity);
        sz = curActivityObj.Call<string>(AndroidDef.MethonNameOfGetWifiState);
        string[] arr = sz.Split('|');
        if (arr.Length > 0)
            wifi = int.Parse(arr[0]);
        return wifi;
    }

    public static int CallStatic(string className, string methodName, params object[] args)  
	{  
		 try 
		 {  
				 // This calls the static method on the class named by className.
				 var javaPlayerClass=new AndroidJavaClass(className);  
				 int result=javaPlayerClass.CallStatic<int>(methodName,args);  
				 return result;   
		 }catch(System.Exception e)  
		 {  
				 Debug.LogWarning(e.Message);  
		 }   
		 return 0;  
	}  
}
