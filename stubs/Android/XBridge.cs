// Stands in for the Java sign-in SDK bridge com.quaroto.x.XBridge: it signs in the account the player host sets and answers SDKManager by message.
using LitJson;
using UnityEngine;
using com.unity3d.player;

namespace com.quaroto.x
{
    public class XBridge
    {
        public static string Account { get; set; } = "player";

        const string Receiver = "SDKManager";

        public XBridge(object activity)
        {
        }

        public void InitSDK(string gameName, string appKey, string gameId, int screenOrientation, string channelData)
        {
            UnityPlayer.UnitySendMessage(Receiver, "InitResult", "{\"Result\":true}");
        }

        public void Login()
        {
            UnityPlayer.UnitySendMessage(Receiver, "LoginResult", SignIn());
        }

        public void SwitchAccount()
        {
            UnityPlayer.UnitySendMessage(Receiver, "SwitchResult", SignIn());
        }

        public void EnterGame(string userId, int serverId, int level, string serverName, string roleName,
            string roleCreateTime, string vipLevel, string factionName, int sceneType, string diamondLeft)
        {
            Debug.Log("XBridge.EnterGame " + userId + " " + roleName + " level " + level);
        }

        public void QuitGame()
        {
            Debug.Log("XBridge.QuitGame");
        }

        public void CopyTextToClipboard(string text)
        {
            Debug.Log("XBridge.CopyTextToClipboard " + text);
        }

        static string SignIn()
        {
            JsonData result = new JsonData();
            result["Result"] = true;
            result["OpenId"] = Account;
            result["Sid"] = "sid-" + Account;
            return result.ToJson();
        }
    }
}
