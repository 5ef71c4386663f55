/*
 * Turns a protobuf-net type key back into a typed read. The Deserialize override receives a key,
 * an optional existing object and a ProtoReader, and passes the object and the reader to the Read
 * overload for the one type that the key selects. Keys run without gaps from 0 to 221, so 222
 * types are covered, and any other key yields null. The method keeps no state of its own:
 * everything arrives in its three arguments, and the reader is handed on untouched so that the
 * chosen Read consumes the input. Because the case number alone decides the cast, a key and the
 * object supplied with it must name the same type.
 */
using WelvoVo;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The protobuf-net TypeModel machinery calls this with the integer key of the type being read,
    /// the instance to read into or null, and the reader positioned at the data. The method reads
    /// nothing itself. It picks one Read overload by key, casts value to that overload's parameter
    /// type, and returns whatever that Read returns, as object. Only one Read runs per call, so the
    /// reader moves only as far as that overload takes it.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        // The switch pairs each integer with a type by its case label alone and never checks
        // value's runtime type first. A non-null value of an unrelated type therefore makes the
        // cast in the matching case throw InvalidCastException rather than reach default. A null
        // value cast to a class type stays null and reaches Read as null.
        switch(key)
        { 
            // Worked example: key 0 casts value to ACHIEVE_INFO_PROTO and returns the result of
            // Read called with that value and source. Every later case has the same two steps with
            // only the type changed, so the key-to-type pairing is the only thing that differs
            // between cases.
            case 0: return Read((ACHIEVE_INFO_PROTO)value, source);
            case 1: return Read((CACHE_DB_PLAYER)value, source);
            case 2: return Read((CAN_TEAM_PLAYER_PROTO)value, source);
            case 3: return Read((CHAT_INFO_PROTO)value, source);
            // Keys 4 to 20 hold the seventeen FIGHT_CS_ types.
            case 4: return Read((FIGHT_CS_BUY_RUNE_PROTO)value, source);
            case 5: return Read((FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO)value, source);
            case 6: return Read((FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO)value, source);
            case 7: return Read((FIGHT_CS_COMPOUND_RUNE_PROTO)value, source);
            case 8: return Read((FIGHT_CS_DS_TARGET_PROTO)value, source);
            case 9: return Read((FIGHT_CS_EXCHANGE_POINT_PROTO)value, source);
            case 10: return Read((FIGHT_CS_GM_COMMAND_PROTO)value, source);
            case 11: return Read((FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO)value, source);
            case 12: return Read((FIGHT_CS_LEAVE_FIGHT_PROTO)value, source);
            case 13: return Read((FIGHT_CS_LERAN_SKILL_PROTO)value, source);
            case 14: return Read((FIGHT_CS_PICKUP_EQUIP_PROTO)value, source);
            case 15: return Read((FIGHT_CS_PICKUP_RUNE_PROTO)value, source);
            case 16: return Read((FIGHT_CS_SELECT_RUNE_PROTO)value, source);
            case 17: return Read((FIGHT_CS_TAUNT_PROTO)value, source);
            case 18: return Read((FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO)value, source);
            case 19: return Read((FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO)value, source);
            case 20: return Read((FIGHT_CS_USE_SKILL_PROTO)value, source);
            // Keys 21 to 23 are FIGHT_ types with neither CS nor SC in the name. Keys 24 to 50 are
            // the twenty-seven FIGHT_SC_ types.
            case 21: return Read((FIGHT_END_DATA)value, source);
            case 22: return Read((FIGHT_RELISE_SKILL_BULLET_DATA)value, source);
            case 23: return Read((FIGHT_RESULT_DATA)value, source);
            case 24: return Read((FIGHT_SC_BE_DS_PROTO)value, source);
            case 25: return Read((FIGHT_SC_BLOW_PI_PROTO)value, source);
            case 26: return Read((FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO)value, source);
            case 27: return Read((FIGHT_SC_BUY_RUNE_PROTO)value, source);
            case 28: return Read((FIGHT_SC_CANCEL_SKILL_PROTO)value, source);
            case 29: return Read((FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO)value, source);
            case 30: return Read((FIGHT_SC_DEAD_PROTO)value, source);
            case 31: return Read((FIGHT_SC_DEL_DS_TARGET_PROTO)value, source);
            case 32: return Read((FIGHT_SC_DESTORY_BULLET_PROTO)value, source);
            case 33: return Read((FIGHT_SC_DS_CNT_INFO_PROTO)value, source);
            case 34: return Read((FIGHT_SC_DS_TARGET_PROTO)value, source);
            case 35: return Read((FIGHT_SC_ENTITY_ENTER_PROTO)value, source);
            case 36: return Read((FIGHT_SC_ENTITY_EXIT_PROTO)value, source);
            case 37: return Read((FIGHT_SC_EVENT_NOTIFY_PROTO)value, source);
            // FIGHT_SC_FIGHT_CONST_PROTO at 38 and FIGHT_SC_FIGHT_END_PROTO at 39 are separate
            // from FIGHT_END_DATA at 21. Similar names never share a case, because each type has
            // its own cast and its own Read overload.
            case 38: return Read((FIGHT_SC_FIGHT_CONST_PROTO)value, source);
            case 39: return Read((FIGHT_SC_FIGHT_END_PROTO)value, source);
            case 40: return Read((FIGHT_SC_KILL_COUNT_PROTO)value, source);
            case 41: return Read((FIGHT_SC_POSION_UPDATE_PROTO)value, source);
            case 42: return Read((FIGHT_SC_PROP_UPDATE_PROTO)value, source);
            case 43: return Read((FIGHT_SC_RELEASE_SKILL_PROTO)value, source);
            case 44: return Read((FIGHT_SC_RELIVE_PROTO)value, source);
            case 45: return Read((FIGHT_SC_ROOM_INFO_PROTO)value, source);
            case 46: return Read((FIGHT_SC_RUNE_UPDATE_PROTO)value, source);
            case 47: return Read((FIGHT_SC_SKILL_EFFECT_PROTO)value, source);
            case 48: return Read((FIGHT_SC_SKILL_UPDATE_PROTO)value, source);
            case 49: return Read((FIGHT_SC_UPDATE_GAME_STATE_PROTO)value, source);
            case 50: return Read((FIGHT_SC_USE_SKILL_PROTO)value, source);
            // The seven FIGHT2_ types take keys 51 to 57, after every FIGHT_ type, and FightPBProp
            // follows at 58. Mixed-case names share the same sequence, so a type's key cannot be
            // worked out from its prefix and has to be read off this switch.
            case 51: return Read((FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO)value, source);
            case 52: return Read((FIGHT2_CS_MOVE_PROTO)value, source);
            case 53: return Read((FIGHT2_ENTITY_SCORE_DATA)value, source);
            case 54: return Read((FIGHT2_SC_LEFT_TIME_PROTO)value, source);
            case 55: return Read((FIGHT2_SC_LOAD_SCENE_PROTO)value, source);
            case 56: return Read((FIGHT2_SC_MOVE_PROTO)value, source);
            case 57: return Read((FIGHT2_SC_SCORE_PROTO)value, source);
            case 58: return Read((FightPBProp)value, source);
            case 59: return Read((INJECT_RECORD_PROTO)value, source);
            // Worked example: key 60 casts value to ITEM_DATA_PROTO and returns what that Read
            // returns. Key 59, one lower, would instead cast to INJECT_RECORD_PROTO, so an
            // off-by-one key sends an object into the wrong cast and throws.
            case 60: return Read((ITEM_DATA_PROTO)value, source);
            case 61: return Read((LINE_LIST_PROTO)value, source);
            case 62: return Read((LOGIC_BGM_PROTO)value, source);
            // LOGIC_CS_ types run from 63 to 116, fifty-four keys. LOGIC_BGM_PROTO at 62 sits just
            // before them.
            case 63: return Read((LOGIC_CS_ACTIVE_TALENT_PROTO)value, source);
            case 64: return Read((LOGIC_CS_APPLY_FRIEND_PROTO)value, source);
            case 65: return Read((LOGIC_CS_CHANGE_LIST_PROTO)value, source);
            case 66: return Read((LOGIC_CS_CHOOSE_FLAG_PROTO)value, source);
            case 67: return Read((LOGIC_CS_COMPOSE_BGM_PROTO)value, source);
            case 68: return Read((LOGIC_CS_DEAL_RELATION_PROTO)value, source);
            case 69: return Read((LOGIC_CS_DO_SIGN_PROTO)value, source);
            case 70: return Read((LOGIC_CS_DS_PLAYER_PROTO)value, source);
            case 71: return Read((LOGIC_CS_GET_ACHIEVE_DATA_PROTO)value, source);
            case 72: return Read((LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO)value, source);
            case 73: return Read((LOGIC_CS_GET_ACHIEVE_RWD_PROTO)value, source);
            case 74: return Read((LOGIC_CS_GET_BGM_PROTO)value, source);
            case 75: return Read((LOGIC_CS_GET_CAN_TEAM_PROTO)value, source);
            case 76: return Read((LOGIC_CS_GET_DO_PRIZE_PROTO)value, source);
            case 77: return Read((LOGIC_CS_GET_DS_DATA_PROTO)value, source);
            case 78: return Read((LOGIC_CS_GET_FLAG_BOX_PROTO)value, source);
            case 79: return Read((LOGIC_CS_GET_FLAG_DATA_PROTO)value, source);
            case 80: return Read((LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO)value, source);
            case 81: return Read((LOGIC_CS_GET_INJECT_RECORD_PROTO)value, source);
            case 82: return Read((LOGIC_CS_GET_LINE_LIST_PROTO)value, source);
            case 83: return Read((LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO)value, source);
            case 84: return Read((LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO)value, source);
            case 85: return Read((LOGIC_CS_GET_OWN_FACE_PROTO)value, source);
            case 86: return Read((LOGIC_CS_GET_OWN_SKIN_PROTO)value, source);
            case 87: return Read((LOGIC_CS_GET_PRIZE_DATA_PROTO)value, source);
            case 88: return Read((LOGIC_CS_GET_RELATION_DATA_PROTO)value, source);
            case 89: return Read((LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO)value, source);
            // Key 90 is the one type in the LOGIC_CS_ run that ends in RET_PROTO. Its case is
            // dispatched exactly like its neighbours, with no separate path for types whose names
            // end in RET.
            case 90: return Read((LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO)value, source);
            case 91: return Read((LOGIC_CS_GET_SEAZON_DATA_PROTO)value, source);
            case 92: return Read((LOGIC_CS_GET_SEAZON_HONOR_PROTO)value, source);
            case 93: return Read((LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO)value, source);
            case 94: return Read((LOGIC_CS_GET_TASK_DATA_PROTO)value, source);
            case 95: return Read((LOGIC_CS_GET_WEAPON_LEVEL_PROTO)value, source);
            case 96: return Read((LOGIC_CS_GM_COMMAND_PROTO)value, source);
            case 97: return Read((LOGIC_CS_INJECT_POWER_PROTO)value, source);
            case 98: return Read((LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO)value, source);
            case 99: return Read((LOGIC_CS_MATCH_PROTO)value, source);
            case 100: return Read((LOGIC_CS_MOVE2_PROTO)value, source);
            case 101: return Read((LOGIC_CS_PICK_BOX_PROTO)value, source);
            case 102: return Read((LOGIC_CS_PICK_DS_REWARD_PROTO)value, source);
            case 103: return Read((LOGIC_CS_PICK_TASK_REWARD_PROTO)value, source);
            case 104: return Read((LOGIC_CS_READ_CHAT_MSG_PROTO)value, source);
            case 105: return Read((LOGIC_CS_REQUEST_TALENT_PROTO)value, source);
            case 106: return Read((LOGIC_CS_SEAZON_ADMIRE_PROTO)value, source);
            case 107: return Read((LOGIC_CS_SEND_CHAT_MSG_PROTO)value, source);
            case 108: return Read((LOGIC_CS_SET_DESC_PROTO)value, source);
            case 109: return Read((LOGIC_CS_UNLOCK_FACE_PROTO)value, source);
            case 110: return Read((LOGIC_CS_UNLOCK_SKIN_PROTO)value, source);
            case 111: return Read((LOGIC_CS_UPDATE_SETTING_PROTO)value, source);
            case 112: return Read((LOGIC_CS_USE_BGM_PROTO)value, source);
            case 113: return Read((LOGIC_CS_USE_FACE_PROTO)value, source);
            case 114: return Read((LOGIC_CS_USE_ITEM_PROTO)value, source);
            case 115: return Read((LOGIC_CS_USE_SKIN_PROTO)value, source);
            case 116: return Read((LOGIC_CS_WEAPON_UP_PROTO)value, source);
            // LOGIC_SC_ types take keys 117 to 178, sixty-two in all and the longest run in the
            // switch.
            case 117: return Read((LOGIC_SC_ACHIEVE_DTA_PROTO)value, source);
            case 118: return Read((LOGIC_SC_ADD_BLACK_RET_PROTO)value, source);
            case 119: return Read((LOGIC_SC_APPLY_FRIEND_RET_PROTO)value, source);
            case 120: return Read((LOGIC_SC_BOX_REWARD_RET_PROTO)value, source);
            case 121: return Read((LOGIC_SC_CHOOSE_FLAG_RET_PROTO)value, source);
            case 122: return Read((LOGIC_SC_COMPOSE_BGM_RET_PROTO)value, source);
            case 123: return Read((LOGIC_SC_DEAL_RELATION_RET_PROTO)value, source);
            case 124: return Read((LOGIC_SC_DO_SIGN_RETURN_PROTO)value, source);
            case 125: return Read((LOGIC_SC_DS_PLAYER_RET_PROTO)value, source);
            case 126: return Read((LOGIC_SC_ENTITY_ENTER_PROTO)value, source);
            case 127: return Read((LOGIC_SC_ENTITY_EXIT_PROTO)value, source);
            case 128: return Read((LOGIC_SC_ENTITY_PROP_UPDATE_PROTO)value, source);
            case 129: return Read((LOGIC_SC_GET_ALL_ITEM_RET_PROTO)value, source);
            case 130: return Read((LOGIC_SC_GET_BGM_RET_PROTO)value, source);
            case 131: return Read((LOGIC_SC_GET_CAN_TEAM_RET_PROTO)value, source);
            case 132: return Read((LOGIC_SC_GET_CHAT_MSG_PROTO)value, source);
            case 133: return Read((LOGIC_SC_GET_DO_PRIZE_RET_PROTO)value, source);
            case 134: return Read((LOGIC_SC_GET_DS_DATA_RET_PROTO)value, source);
            case 135: return Read((LOGIC_SC_GET_FLAG_BOX_RET_PROTO)value, source);
            case 136: return Read((LOGIC_SC_GET_FLAG_DATA_RET_PROTO)value, source);
            case 137: return Read((LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO)value, source);
            case 138: return Read((LOGIC_SC_GET_INJECT_RECORD_RET_PROTO)value, source);
            case 139: return Read((LOGIC_SC_GET_LINE_LIST_RET_PROTO)value, source);
            case 140: return Read((LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO)value, source);
            case 141: return Read((LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO)value, source);
            case 142: return Read((LOGIC_SC_GET_OWN_FACE_RET_PROTO)value, source);
            case 143: return Read((LOGIC_SC_GET_OWN_SKIN_RET_PROTO)value, source);
            case 144: return Read((LOGIC_SC_GET_PRIZE_DATA_RET_PROTO)value, source);
            case 145: return Read((LOGIC_SC_GET_RELATION_DATA_RET_PROTO)value, source);
            case 146: return Read((LOGIC_SC_GET_SEAZON_DATA_RET_PROTO)value, source);
            case 147: return Read((LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO)value, source);
            case 148: return Read((LOGIC_SC_GET_TASK_DATA_RET_PROTO)value, source);
            case 149: return Read((LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO)value, source);
            case 150: return Read((LOGIC_SC_INJECT_POWER_RET_PROTO)value, source);
            case 151: return Read((LOGIC_SC_MOVE2_PROTO)value, source);
            case 152: return Read((LOGIC_SC_NEW_APPLY_PROTO)value, source);
            case 153: return Read((LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO)value, source);
            case 154: return Read((LOGIC_SC_NOTIFY_HAS_REWARD_PROTO)value, source);
            case 155: return Read((LOGIC_SC_OPEN_BOX_RET_PROTO)value, source);
            case 156: return Read((LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO)value, source);
            case 157: return Read((LOGIC_SC_PICK_BOX_RET_PROTO)value, source);
            case 158: return Read((LOGIC_SC_PICK_DS_REWARD_RET_PROTO)value, source);
            case 159: return Read((LOGIC_SC_PICK_TASK_REWARD_RET_PROTO)value, source);
            case 160: return Read((LOGIC_SC_PROP_UPDATE_PROTO)value, source);
            case 161: return Read((LOGIC_SC_REC_BGM_PROTO)value, source);
            case 162: return Read((LOGIC_SC_REC_BOX_INVITE_PROTO)value, source);
            case 163: return Read((LOGIC_SC_REC_DS_PROTO)value, source);
            case 164: return Read((LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO)value, source);
            case 165: return Read((LOGIC_SC_RES_ACHIEVE_RWD_PROTO)value, source);
            case 166: return Read((LOGIC_SC_SEAZON_ADMIRE_RET_PROTO)value, source);
            case 167: return Read((LOGIC_SC_SEND_CLIENT_TEXT_PROTO)value, source);
            case 168: return Read((LOGIC_SC_SET_DESC_RET_PROTO)value, source);
            case 169: return Read((LOGIC_SC_SIGN_UPDATE_PROTO)value, source);
            case 170: return Read((LOGIC_SC_SYS_FLAG_FRIEND_PROTO)value, source);
            case 171: return Read((LOGIC_SC_TALENT_UPDATE_PROTO)value, source);
            case 172: return Read((LOGIC_SC_UNLOCK_FACE_RET_PROTO)value, source);
            case 173: return Read((LOGIC_SC_UNLOCK_SKIN_RET_PROTO)value, source);
            case 174: return Read((LOGIC_SC_UPDATE_ITEM_PROTO)value, source);
            case 175: return Read((LOGIC_SC_USE_BGM_RET_PROTO)value, source);
            case 176: return Read((LOGIC_SC_USE_FACE_RET_PROTO)value, source);
            case 177: return Read((LOGIC_SC_USE_SKIN_RET_PROTO)value, source);
            case 178: return Read((LOGIC_SC_WEAPON_UP_RET_PROTO)value, source);
            // LOGIN_CS_ types are keys 179 to 186 and LOGIN_SC_ types 187 to 193.
            case 179: return Read((LOGIN_CS_CREATE_PLAYER_PROTO)value, source);
            case 180: return Read((LOGIN_CS_GET_CLIENT_VERSION_PROTO)value, source);
            case 181: return Read((LOGIN_CS_GET_GAME_NOTICE_PROTO)value, source);
            case 182: return Read((LOGIN_CS_HEART_BEAT_PROTO)value, source);
            case 183: return Read((LOGIN_CS_LOAD_PLAYER_PROTO)value, source);
            case 184: return Read((LOGIN_CS_LOGIN_VERIFY_PROTO)value, source);
            case 185: return Read((LOGIN_CS_LOGOUT_PROTO)value, source);
            case 186: return Read((LOGIN_CS_SIGN_IN_PROTO)value, source);
            case 187: return Read((LOGIN_SC_CREATE_PLAYER_PROTO)value, source);
            case 188: return Read((LOGIN_SC_GET_CLIENT_VERSION_PROTO)value, source);
            case 189: return Read((LOGIN_SC_GET_GAME_NOTICE_PROTO)value, source);
            case 190: return Read((LOGIN_SC_HEART_BEAT_RETURN_PROTO)value, source);
            case 191: return Read((LOGIN_SC_LOGIN_ERROR_PROTO)value, source);
            case 192: return Read((LOGIN_SC_SIGN_IN_PROTO)value, source);
            case 193: return Read((LOGIN_SC_TICKOUT_PROTO)value, source);
            // MATCHING_CS_ keys run from 194 to 201 and MATCHING_SC_ keys from 202 to 210. Key 209
            // names a MATCHING_SC_ type ending in DATA rather than PROTO, which changes nothing
            // about how it is dispatched.
            case 194: return Read((MATCHING_CS_CONFIRM_PROTO)value, source);
            case 195: return Read((MATCHING_CS_KICK_TEAMMEMBER_PROTO)value, source);
            case 196: return Read((MATCHING_CS_QUIT_ROOM_PROTO)value, source);
            case 197: return Read((MATCHING_CS_QUIT_TEAM_PROTO)value, source);
            case 198: return Read((MATCHING_CS_REFUSE_PROTO)value, source);
            case 199: return Read((MATCHING_CS_REPLY_INVITE_PROTO)value, source);
            case 200: return Read((MATCHING_CS_REQUEST_TEAM_PROTO)value, source);
            case 201: return Read((MATCHING_CS_TEAM_INVITE_PROTO)value, source);
            case 202: return Read((MATCHING_SC_CONFIRM_PROTO)value, source);
            case 203: return Read((MATCHING_SC_MATCH_PROTO)value, source);
            case 204: return Read((MATCHING_SC_MATCHING_RESULT_PROTO)value, source);
            case 205: return Read((MATCHING_SC_QUIT_TEAM_PROTO)value, source);
            case 206: return Read((MATCHING_SC_REMATCHING_PROTO)value, source);
            case 207: return Read((MATCHING_SC_STOP_MATCH_PROTO)value, source);
            case 208: return Read((MATCHING_SC_TEAM_INVITE_PROTO)value, source);
            case 209: return Read((MATCHING_SC_TEAM_UPDATE_MEMBER_DATA)value, source);
            case 210: return Read((MATCHING_SC_TEAM_UPDATE_PROTO)value, source);
            // Keys 211 to 221 hold the remaining standalone types, mixing upper-case, mixed-case
            // and lower-case names such as posInfo at 214. Each cast uses the type name exactly as
            // declared.
            case 211: return Read((MatchPlayerInfo)value, source);
            case 212: return Read((Package)value, source);
            case 213: return Read((PLAYER_INFO_PROTO)value, source);
            case 214: return Read((posInfo)value, source);
            case 215: return Read((RELATION_FRESH_DATA_PROTO)value, source);
            case 216: return Read((REWARD_INFO_PROTO)value, source);
            case 217: return Read((REWARD_ITEM_PROTO)value, source);
            case 218: return Read((SEAZON_DATA_PROTO)value, source);
            case 219: return Read((SEAZON_HONOR_PROTO)value, source);
            case 220: return Read((TASK_DATA_PROTO)value, source);
            // Key 221 is the highest key handled. With no gaps from 0, the switch handles 222
            // types, and each key has exactly one case.
            case 221: return Read((WEAPON_LEVEL_PROTO)value, source);
            // Any key outside 0 to 221, for example 222 or -1, returns null without using value or
            // source. The reader is not advanced, and the caller sees an unknown key as a null
            // result rather than an exception.
            default: return null;
        }
    }
}
