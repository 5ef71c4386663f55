// Stands in for the Java class com.unity3d.player.UnityPlayer (the game's Android activity), reached through AndroidJavaClass/AndroidJavaObject.
using System.Collections;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayer currentActivity = new UnityPlayer();

        // Java's UnitySendMessage: the message reaches the named object one frame later, as from the native side.
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            GameObject target = GameObject.Find(objectName);
            if (target == null)
            {
                Debug.LogWarning("UnitySendMessage: no object named " + objectName);
                return;
            }
            target.GetComponent<MonoBehaviour>().StartCoroutine(Deliver(target, methodName, message));
        }

        static IEnumerator Deliver(GameObject target, string methodName, string message)
        {
            yield return null;
            if (target != null)
            {
                target.SendMessage(methodName, message);
            }
        }

        // "level|status": the battery level in percent first.
        public string MonitorBatteryState()
        {
            return "100|full";
        }

        // "rssi|state": the Wi-Fi signal in dBm first.
        public string ObtainWifiInfo()
        {
            return "-45|connected";
        }

        public void GetThirdPartyExitFlag()
        {
            UnitySendMessage("SDKManager", "GetThirdPartyExitResult", "0");
        }

        public void ExitGame()
        {
            Application.Quit();
        }

        public void LogoutGame()
        {
            UnitySendMessage("SDKManager", "LogoutResult", "");
        }
    }
}
