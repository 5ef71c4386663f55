/*
 * Declares JSON exporter and importer delegate shapes built on LitJson's JsonWriter, plus enums
 * for channel state, mic broadcast events, kick reasons and user roles, each with explicit integer
 * values.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

namespace YouMe
{
    internal delegate void ExporterFunc(object obj, JsonWriter writer);
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
    internal delegate object ImporterFunc(object input);

    public enum ChannelState
    {
        /// <summary>
        /// Values run from 0 (joining) to 4 (leaved), and the two leaving states tell leaving one
        /// channel apart from leaving all.
        /// </summary>
        CHANNEL_STATE_JOINING = 0,
        CHANNEL_STATE_JOINED = 1,
        CHANNEL_STATE_LEAVING_ONE = 2,
        CHANNEL_STATE_LEAVING_ALL = 3,
        CHANNEL_STATE_LEAVED = 4
    }

    public enum YouMeBroadcast
    {
        YOUME_BROADCAST_NONE = 0,
        YOUME_BROADCAST_GRABMIC_BROADCAST_GETMIC = 1,
        YOUME_BROADCAST_GRABMIC_BROADCAST_FREEMIC = 2,
        YOUME_BROADCAST_INVITEMIC_BROADCAST_CONNECT = 3,
        YOUME_BROADCAST_INVITEMIC_BROADCAST_DISCONNECT = 4
    }

    /// <summary>
    /// Starts at 1 and has no zero member, so default(YouMeKickReason) matches no named value.
    /// </summary>
    public enum YouMeKickReason
    {
        YOUME_KICK_ADMIN = 1,
        YOUME_KICK_RELOGIN = 2
    }

    public enum YouMeUserRole
    {
        YOUME_USER_NONE = 0,
        YOUME_USER_TALKER_FREE = 1,
        YOUME_USER_TALKER_ON_DEMAND = 2,
        YOUME_USER_LISTENER = 3,
        YOUME_USER_COMMANDER = 4,
        YOUME_USER_HOST = 5,
        YOUME_USER_GUSET = 6
    }
}
