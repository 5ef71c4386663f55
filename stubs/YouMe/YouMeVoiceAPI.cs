// Stands in for the YouMe Talk voice SDK's YouMeVoiceAPI: calls succeed and keep their state; events come back by message as from the SDK.
using System.Collections.Generic;
using com.unity3d.player;

namespace YouMe
{
    public enum YouMeErrorCode
    {
        YOUME_SUCCESS = 0
    }

    public enum YouMeEvent
    {
        YOUME_EVENT_INIT_OK = 0,
        YOUME_EVENT_INIT_FAILED = 1,
        YOUME_EVENT_JOIN_OK = 2,
        YOUME_EVENT_JOIN_FAILED = 3,
        YOUME_EVENT_LEAVED_ONE = 4,
        YOUME_EVENT_LEAVED_ALL = 5,
        YOUME_EVENT_RECONNECTING = 6,
        YOUME_EVENT_RECONNECTED = 7,
        YOUME_EVENT_OTHERS_MIC_ON = 8,
        YOUME_EVENT_OTHERS_MIC_OFF = 9,
        YOUME_EVENT_OTHERS_SPEAKER_ON = 10,
        YOUME_EVENT_OTHERS_SPEAKER_OFF = 11,
        YOUME_EVENT_OTHERS_VOICE_ON = 12,
        YOUME_EVENT_OTHERS_VOICE_OFF = 13
    }

    public enum YOUME_RTC_SERVER_REGION
    {
        RTC_HK_SERVER = 0
    }

    public class YouMeVoiceAPI
    {
        static YouMeVoiceAPI instance;

        string callbackObject = string.Empty;
        bool microphoneMute;
        bool speakerMute;
        int volume;
        readonly Dictionary<string, bool> listenOther = new Dictionary<string, bool>();

        public static YouMeVoiceAPI GetInstance()
        {
            if (instance == null)
            {
                instance = new YouMeVoiceAPI();
            }
            return instance;
        }

        public void SetCallback(string objectName)
        {
            callbackObject = objectName;
        }

        public YouMeErrorCode Init(string appKey, string appSecret, YOUME_RTC_SERVER_REGION region, string extServerRegion)
        {
            // The app key, secret and region are ignored and INIT_OK is sent at once, so in this
            // stub initialising never fails, unlike the SDK, which checks the key with its servers
            // and can answer YOUME_EVENT_INIT_FAILED.
            SendEvent(YouMeEvent.YOUME_EVENT_INIT_OK, string.Empty, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void UnInit()
        {
            listenOther.Clear();
        }

        // The role is the repo's YouMe.YouMeUserRole, which lives in the game assembly.
        public YouMeErrorCode JoinChannelSingleMode(string userId, string channelId, System.Enum userRole, bool checkRoomExist)
        {
            SendEvent(YouMeEvent.YOUME_EVENT_JOIN_OK, channelId, userId);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode LeaveChannelMultiMode(string channelId)
        {
            listenOther.Clear();
            SendEvent(YouMeEvent.YOUME_EVENT_LEAVED_ONE, channelId, string.Empty);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SetListenOtherVoice(string userId, bool on)
        {
            listenOther[userId] = on;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public void SetMicrophoneMute(bool mute)
        {
            microphoneMute = mute;
        }

        public void SetSpeakerMute(bool mute)
        {
            speakerMute = mute;
        }

        public void SetVolume(int volume)
        {
            this.volume = volume;
        }

        // The SDK's event text: "event,errorcode,channel,param".
        void SendEvent(YouMeEvent evt, string channelId, string param)
        {
            UnityPlayer.UnitySendMessage(callbackObject, "OnEvent",
                (int)evt + "," + (int)YouMeErrorCode.YOUME_SUCCESS + "," + channelId + "," + param);
        }
    }
}
