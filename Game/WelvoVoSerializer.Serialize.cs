using WelvoVo;
    using ProtoBuf;
    using ProtoBuf.Compiler;
    using ProtoBuf.Meta;
    using System.Runtime.CompilerServices;
    
    
    /// <remarks>
    ///     <para>Input: </para>
    ///     <para>	- WelvoVo.ACHIEVE_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.CACHE_DB_PLAYER	</para>
    ///     <para>	- WelvoVo.CAN_TEAM_PLAYER_PROTO	</para>
    ///     <para>	- WelvoVo.CHAT_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_BUY_RUNE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_COMPOUND_RUNE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_DS_TARGET_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_EXCHANGE_POINT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_GM_COMMAND_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_LEAVE_FIGHT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_LERAN_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_PICKUP_EQUIP_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_PICKUP_RUNE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_SELECT_RUNE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_TAUNT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_CS_USE_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_END_DATA	</para>
    ///     <para>	- WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA	</para>
    ///     <para>	- WelvoVo.FIGHT_RESULT_DATA	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_BE_DS_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_BLOW_PI_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_BUY_RUNE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_DEAD_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_DS_TARGET_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_FIGHT_END_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_KILL_COUNT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_RELIVE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_ROOM_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT_SC_USE_SKILL_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_CS_MOVE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_ENTITY_SCORE_DATA	</para>
    ///     <para>	- WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_SC_MOVE_PROTO	</para>
    ///     <para>	- WelvoVo.FIGHT2_SC_SCORE_PROTO	</para>
    ///     <para>	- WelvoVo.FightPBProp	</para>
    ///     <para>	- WelvoVo.INJECT_RECORD_PROTO	</para>
    ///     <para>	- WelvoVo.ITEM_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LINE_LIST_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_BGM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_DO_SIGN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_DS_PLAYER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_BGM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_GM_COMMAND_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_INJECT_POWER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_MATCH_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_MOVE2_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_PICK_BOX_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_SEAZON_ADMIRE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_SEND_CHAT_MSG_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_SET_DESC_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_UNLOCK_FACE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_UNLOCK_SKIN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_UPDATE_SETTING_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_USE_BGM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_USE_FACE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_USE_ITEM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_USE_SKIN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_CS_WEAPON_UP_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_ADD_BLACK_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_BOX_REWARD_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_COMPOSE_BGM_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_DO_SIGN_RETURN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_MOVE2_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_NEW_APPLY_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_REC_BGM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_REC_DS_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_RES_ACHIEVE_RWD_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_SEAZON_ADMIRE_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_SEND_CLIENT_TEXT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_SET_DESC_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_SIGN_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_SYS_FLAG_FRIEND_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_TALENT_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_HEART_BEAT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_LOGOUT_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_CS_SIGN_IN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_SIGN_IN_PROTO	</para>
    ///     <para>	- WelvoVo.LOGIN_SC_TICKOUT_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_CONFIRM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_REFUSE_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_CONFIRM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_MATCH_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_REMATCHING_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_STOP_MATCH_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA	</para>
    ///     <para>	- WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO	</para>
    ///     <para>	- WelvoVo.MatchPlayerInfo	</para>
    ///     <para>	- WelvoVo.Package	</para>
    ///     <para>	- WelvoVo.PLAYER_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.posInfo	</para>
    ///     <para>	- WelvoVo.RELATION_FRESH_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.REWARD_INFO_PROTO	</para>
    ///     <para>	- WelvoVo.REWARD_ITEM_PROTO	</para>
    ///     <para>	- WelvoVo.SEAZON_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.SEAZON_HONOR_PROTO	</para>
    ///     <para>	- WelvoVo.TASK_DATA_PROTO	</para>
    ///     <para>	- WelvoVo.WEAPON_LEVEL_PROTO	</para>
    /// </remarks>
    public sealed partial class WelvoVoSerializer : global::ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Writes one message into dest. The key picks the message type and so which Write overload
        /// runs. The value must be an instance of exactly that type.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest) {
#pragma warning disable 0675
            // The keys run from 0 to 221 with no gaps, in the same order as the type list in the
            // class remarks, so the key is simply the type's position in that list. Inserting a
            // type anywhere but the end shifts the key of every type after it. Any code that maps
            // types to keys must then be renumbered in step, or a value is cast to the wrong type.
            switch(key) {
                // Every case casts value to the type that belongs to its key. If the object's type
                // does not match, the cast throws InvalidCastException before anything reaches
                // dest. A mismatch therefore stops the write rather than producing wrong bytes.
                case 0: Write((WelvoVo.ACHIEVE_INFO_PROTO)value, dest); break;
                case 1: Write((WelvoVo.CACHE_DB_PLAYER)value, dest); break;
                case 2: Write((WelvoVo.CAN_TEAM_PLAYER_PROTO)value, dest); break;
                case 3: Write((WelvoVo.CHAT_INFO_PROTO)value, dest); break;
                case 4: Write((WelvoVo.FIGHT_CS_BUY_RUNE_PROTO)value, dest); break;
                case 5: Write((WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO)value, dest); break;
                case 6: Write((WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO)value, dest); break;
                case 7: Write((WelvoVo.FIGHT_CS_COMPOUND_RUNE_PROTO)value, dest); break;
                case 8: Write((WelvoVo.FIGHT_CS_DS_TARGET_PROTO)value, dest); break;
                case 9: Write((WelvoVo.FIGHT_CS_EXCHANGE_POINT_PROTO)value, dest); break;
                case 10: Write((WelvoVo.FIGHT_CS_GM_COMMAND_PROTO)value, dest); break;
                case 11: Write((WelvoVo.FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO)value, dest); break;
                case 12: Write((WelvoVo.FIGHT_CS_LEAVE_FIGHT_PROTO)value, dest); break;
                case 13: Write((WelvoVo.FIGHT_CS_LERAN_SKILL_PROTO)value, dest); break;
                case 14: Write((WelvoVo.FIGHT_CS_PICKUP_EQUIP_PROTO)value, dest); break;
                case 15: Write((WelvoVo.FIGHT_CS_PICKUP_RUNE_PROTO)value, dest); break;
                case 16: Write((WelvoVo.FIGHT_CS_SELECT_RUNE_PROTO)value, dest); break;
                case 17: Write((WelvoVo.FIGHT_CS_TAUNT_PROTO)value, dest); break;
                case 18: Write((WelvoVo.FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO)value, dest); break;
                case 19: Write((WelvoVo.FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO)value, dest); break;
                case 20: Write((WelvoVo.FIGHT_CS_USE_SKILL_PROTO)value, dest); break;
                // FIGHT_END_DATA, FIGHT_RELISE_SKILL_BULLET_DATA and FIGHT_RESULT_DATA sit between
                // the FIGHT_CS_ and FIGHT_SC_ groups. This is their place in the type list, and
                // their keys are 21 to 23.
                case 21: Write((WelvoVo.FIGHT_END_DATA)value, dest); break;
                case 22: Write((WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA)value, dest); break;
                case 23: Write((WelvoVo.FIGHT_RESULT_DATA)value, dest); break;
                case 24: Write((WelvoVo.FIGHT_SC_BE_DS_PROTO)value, dest); break;
                case 25: Write((WelvoVo.FIGHT_SC_BLOW_PI_PROTO)value, dest); break;
                case 26: Write((WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO)value, dest); break;
                case 27: Write((WelvoVo.FIGHT_SC_BUY_RUNE_PROTO)value, dest); break;
                case 28: Write((WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO)value, dest); break;
                case 29: Write((WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO)value, dest); break;
                case 30: Write((WelvoVo.FIGHT_SC_DEAD_PROTO)value, dest); break;
                case 31: Write((WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO)value, dest); break;
                case 32: Write((WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO)value, dest); break;
                case 33: Write((WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO)value, dest); break;
                case 34: Write((WelvoVo.FIGHT_SC_DS_TARGET_PROTO)value, dest); break;
                case 35: Write((WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO)value, dest); break;
                case 36: Write((WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO)value, dest); break;
                case 37: Write((WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO)value, dest); break;
                case 38: Write((WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO)value, dest); break;
                case 39: Write((WelvoVo.FIGHT_SC_FIGHT_END_PROTO)value, dest); break;
                case 40: Write((WelvoVo.FIGHT_SC_KILL_COUNT_PROTO)value, dest); break;
                case 41: Write((WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO)value, dest); break;
                case 42: Write((WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO)value, dest); break;
                case 43: Write((WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO)value, dest); break;
                case 44: Write((WelvoVo.FIGHT_SC_RELIVE_PROTO)value, dest); break;
                case 45: Write((WelvoVo.FIGHT_SC_ROOM_INFO_PROTO)value, dest); break;
                case 46: Write((WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO)value, dest); break;
                case 47: Write((WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO)value, dest); break;
                case 48: Write((WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO)value, dest); break;
                case 49: Write((WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO)value, dest); break;
                case 50: Write((WelvoVo.FIGHT_SC_USE_SKILL_PROTO)value, dest); break;
                // The FIGHT2_ types take keys 51 to 57, after every FIGHT_ type. Keep this order
                // if more FIGHT2_ or FIGHT_ types are added, so that each key still matches its
                // list position.
                case 51: Write((WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO)value, dest); break;
                case 52: Write((WelvoVo.FIGHT2_CS_MOVE_PROTO)value, dest); break;
                case 53: Write((WelvoVo.FIGHT2_ENTITY_SCORE_DATA)value, dest); break;
                case 54: Write((WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO)value, dest); break;
                case 55: Write((WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO)value, dest); break;
                case 56: Write((WelvoVo.FIGHT2_SC_MOVE_PROTO)value, dest); break;
                case 57: Write((WelvoVo.FIGHT2_SC_SCORE_PROTO)value, dest); break;
                // FightPBProp uses mixed case but keeps its list position. Its key is 58, between
                // FIGHT2_SC_SCORE_PROTO and INJECT_RECORD_PROTO.
                case 58: Write((WelvoVo.FightPBProp)value, dest); break;
                case 59: Write((WelvoVo.INJECT_RECORD_PROTO)value, dest); break;
                case 60: Write((WelvoVo.ITEM_DATA_PROTO)value, dest); break;
                case 61: Write((WelvoVo.LINE_LIST_PROTO)value, dest); break;
                case 62: Write((WelvoVo.LOGIC_BGM_PROTO)value, dest); break;
                case 63: Write((WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO)value, dest); break;
                case 64: Write((WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO)value, dest); break;
                case 65: Write((WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO)value, dest); break;
                case 66: Write((WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO)value, dest); break;
                case 67: Write((WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO)value, dest); break;
                case 68: Write((WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO)value, dest); break;
                case 69: Write((WelvoVo.LOGIC_CS_DO_SIGN_PROTO)value, dest); break;
                case 70: Write((WelvoVo.LOGIC_CS_DS_PLAYER_PROTO)value, dest); break;
                case 71: Write((WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO)value, dest); break;
                case 72: Write((WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO)value, dest); break;
                case 73: Write((WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO)value, dest); break;
                case 74: Write((WelvoVo.LOGIC_CS_GET_BGM_PROTO)value, dest); break;
                case 75: Write((WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO)value, dest); break;
                case 76: Write((WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO)value, dest); break;
                case 77: Write((WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO)value, dest); break;
                case 78: Write((WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO)value, dest); break;
                case 79: Write((WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO)value, dest); break;
                case 80: Write((WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO)value, dest); break;
                case 81: Write((WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO)value, dest); break;
                case 82: Write((WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO)value, dest); break;
                case 83: Write((WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO)value, dest); break;
                case 84: Write((WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO)value, dest); break;
                case 85: Write((WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO)value, dest); break;
                case 86: Write((WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO)value, dest); break;
                case 87: Write((WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO)value, dest); break;
                case 88: Write((WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO)value, dest); break;
                case 89: Write((WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO)value, dest); break;
                // LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO carries the CS_ prefix. It falls in
                // the CS_ block because its key is 90, not because of what the type carries.
                case 90: Write((WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO)value, dest); break;
                case 91: Write((WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO)value, dest); break;
                case 92: Write((WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO)value, dest); break;
                case 93: Write((WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO)value, dest); break;
                case 94: Write((WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO)value, dest); break;
                case 95: Write((WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO)value, dest); break;
                case 96: Write((WelvoVo.LOGIC_CS_GM_COMMAND_PROTO)value, dest); break;
                case 97: Write((WelvoVo.LOGIC_CS_INJECT_POWER_PROTO)value, dest); break;
                case 98: Write((WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO)value, dest); break;
                case 99: Write((WelvoVo.LOGIC_CS_MATCH_PROTO)value, dest); break;
                case 100: Write((WelvoVo.LOGIC_CS_MOVE2_PROTO)value, dest); break;
                case 101: Write((WelvoVo.LOGIC_CS_PICK_BOX_PROTO)value, dest); break;
                case 102: Write((WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO)value, dest); break;
                case 103: Write((WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO)value, dest); break;
                case 104: Write((WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO)value, dest); break;
                case 105: Write((WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO)value, dest); break;
                case 106: Write((WelvoVo.LOGIC_CS_SEAZON_ADMIRE_PROTO)value, dest); break;
                case 107: Write((WelvoVo.LOGIC_CS_SEND_CHAT_MSG_PROTO)value, dest); break;
                case 108: Write((WelvoVo.LOGIC_CS_SET_DESC_PROTO)value, dest); break;
                case 109: Write((WelvoVo.LOGIC_CS_UNLOCK_FACE_PROTO)value, dest); break;
                case 110: Write((WelvoVo.LOGIC_CS_UNLOCK_SKIN_PROTO)value, dest); break;
                case 111: Write((WelvoVo.LOGIC_CS_UPDATE_SETTING_PROTO)value, dest); break;
                case 112: Write((WelvoVo.LOGIC_CS_USE_BGM_PROTO)value, dest); break;
                case 113: Write((WelvoVo.LOGIC_CS_USE_FACE_PROTO)value, dest); break;
                case 114: Write((WelvoVo.LOGIC_CS_USE_ITEM_PROTO)value, dest); break;
                case 115: Write((WelvoVo.LOGIC_CS_USE_SKIN_PROTO)value, dest); break;
                case 116: Write((WelvoVo.LOGIC_CS_WEAPON_UP_PROTO)value, dest); break;
                // Key 117 starts the LOGIC_SC_ block, which runs to key 178. Removing a type here
                // shifts every LOGIN_ and MATCHING_ key below it.
                case 117: Write((WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO)value, dest); break;
                case 118: Write((WelvoVo.LOGIC_SC_ADD_BLACK_RET_PROTO)value, dest); break;
                case 119: Write((WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO)value, dest); break;
                case 120: Write((WelvoVo.LOGIC_SC_BOX_REWARD_RET_PROTO)value, dest); break;
                case 121: Write((WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO)value, dest); break;
                case 122: Write((WelvoVo.LOGIC_SC_COMPOSE_BGM_RET_PROTO)value, dest); break;
                case 123: Write((WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO)value, dest); break;
                case 124: Write((WelvoVo.LOGIC_SC_DO_SIGN_RETURN_PROTO)value, dest); break;
                case 125: Write((WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO)value, dest); break;
                case 126: Write((WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO)value, dest); break;
                case 127: Write((WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO)value, dest); break;
                case 128: Write((WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO)value, dest); break;
                case 129: Write((WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO)value, dest); break;
                case 130: Write((WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO)value, dest); break;
                case 131: Write((WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO)value, dest); break;
                case 132: Write((WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO)value, dest); break;
                case 133: Write((WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO)value, dest); break;
                case 134: Write((WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO)value, dest); break;
                case 135: Write((WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO)value, dest); break;
                case 136: Write((WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO)value, dest); break;
                case 137: Write((WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO)value, dest); break;
                case 138: Write((WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO)value, dest); break;
                case 139: Write((WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO)value, dest); break;
                case 140: Write((WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO)value, dest); break;
                case 141: Write((WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO)value, dest); break;
                case 142: Write((WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO)value, dest); break;
                case 143: Write((WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO)value, dest); break;
                case 144: Write((WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO)value, dest); break;
                case 145: Write((WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO)value, dest); break;
                case 146: Write((WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO)value, dest); break;
                case 147: Write((WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO)value, dest); break;
                case 148: Write((WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO)value, dest); break;
                case 149: Write((WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO)value, dest); break;
                case 150: Write((WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO)value, dest); break;
                case 151: Write((WelvoVo.LOGIC_SC_MOVE2_PROTO)value, dest); break;
                case 152: Write((WelvoVo.LOGIC_SC_NEW_APPLY_PROTO)value, dest); break;
                case 153: Write((WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO)value, dest); break;
                case 154: Write((WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO)value, dest); break;
                case 155: Write((WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO)value, dest); break;
                case 156: Write((WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO)value, dest); break;
                case 157: Write((WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO)value, dest); break;
                case 158: Write((WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO)value, dest); break;
                case 159: Write((WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO)value, dest); break;
                case 160: Write((WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO)value, dest); break;
                case 161: Write((WelvoVo.LOGIC_SC_REC_BGM_PROTO)value, dest); break;
                case 162: Write((WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO)value, dest); break;
                case 163: Write((WelvoVo.LOGIC_SC_REC_DS_PROTO)value, dest); break;
                case 164: Write((WelvoVo.LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO)value, dest); break;
                case 165: Write((WelvoVo.LOGIC_SC_RES_ACHIEVE_RWD_PROTO)value, dest); break;
                case 166: Write((WelvoVo.LOGIC_SC_SEAZON_ADMIRE_RET_PROTO)value, dest); break;
                case 167: Write((WelvoVo.LOGIC_SC_SEND_CLIENT_TEXT_PROTO)value, dest); break;
                case 168: Write((WelvoVo.LOGIC_SC_SET_DESC_RET_PROTO)value, dest); break;
                case 169: Write((WelvoVo.LOGIC_SC_SIGN_UPDATE_PROTO)value, dest); break;
                case 170: Write((WelvoVo.LOGIC_SC_SYS_FLAG_FRIEND_PROTO)value, dest); break;
                case 171: Write((WelvoVo.LOGIC_SC_TALENT_UPDATE_PROTO)value, dest); break;
                case 172: Write((WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO)value, dest); break;
                case 173: Write((WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO)value, dest); break;
                case 174: Write((WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO)value, dest); break;
                case 175: Write((WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO)value, dest); break;
                case 176: Write((WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO)value, dest); break;
                case 177: Write((WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO)value, dest); break;
                case 178: Write((WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO)value, dest); break;
                // LOGIN_ types take keys 179 to 193. Requests come first (179 to 186), then the
                // matching responses (187 to 193).
                case 179: Write((WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO)value, dest); break;
                case 180: Write((WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO)value, dest); break;
                case 181: Write((WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO)value, dest); break;
                case 182: Write((WelvoVo.LOGIN_CS_HEART_BEAT_PROTO)value, dest); break;
                case 183: Write((WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO)value, dest); break;
                case 184: Write((WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO)value, dest); break;
                case 185: Write((WelvoVo.LOGIN_CS_LOGOUT_PROTO)value, dest); break;
                case 186: Write((WelvoVo.LOGIN_CS_SIGN_IN_PROTO)value, dest); break;
                case 187: Write((WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO)value, dest); break;
                case 188: Write((WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO)value, dest); break;
                case 189: Write((WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO)value, dest); break;
                case 190: Write((WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO)value, dest); break;
                case 191: Write((WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO)value, dest); break;
                case 192: Write((WelvoVo.LOGIN_SC_SIGN_IN_PROTO)value, dest); break;
                case 193: Write((WelvoVo.LOGIN_SC_TICKOUT_PROTO)value, dest); break;
                // MATCHING_ types take keys 194 to 210. The CS_ requests come first, then the SC_
                // messages.
                case 194: Write((WelvoVo.MATCHING_CS_CONFIRM_PROTO)value, dest); break;
                case 195: Write((WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO)value, dest); break;
                case 196: Write((WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO)value, dest); break;
                case 197: Write((WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO)value, dest); break;
                case 198: Write((WelvoVo.MATCHING_CS_REFUSE_PROTO)value, dest); break;
                case 199: Write((WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO)value, dest); break;
                case 200: Write((WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO)value, dest); break;
                case 201: Write((WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO)value, dest); break;
                case 202: Write((WelvoVo.MATCHING_SC_CONFIRM_PROTO)value, dest); break;
                case 203: Write((WelvoVo.MATCHING_SC_MATCH_PROTO)value, dest); break;
                case 204: Write((WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO)value, dest); break;
                case 205: Write((WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO)value, dest); break;
                case 206: Write((WelvoVo.MATCHING_SC_REMATCHING_PROTO)value, dest); break;
                case 207: Write((WelvoVo.MATCHING_SC_STOP_MATCH_PROTO)value, dest); break;
                case 208: Write((WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO)value, dest); break;
                case 209: Write((WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA)value, dest); break;
                case 210: Write((WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO)value, dest); break;
                // MatchPlayerInfo, Package and posInfo use mixed case but keep their list
                // positions. Their keys are 211, 212 and 214.
                case 211: Write((WelvoVo.MatchPlayerInfo)value, dest); break;
                case 212: Write((WelvoVo.Package)value, dest); break;
                case 213: Write((WelvoVo.PLAYER_INFO_PROTO)value, dest); break;
                case 214: Write((WelvoVo.posInfo)value, dest); break;
                case 215: Write((WelvoVo.RELATION_FRESH_DATA_PROTO)value, dest); break;
                case 216: Write((WelvoVo.REWARD_INFO_PROTO)value, dest); break;
                case 217: Write((WelvoVo.REWARD_ITEM_PROTO)value, dest); break;
                case 218: Write((WelvoVo.SEAZON_DATA_PROTO)value, dest); break;
                case 219: Write((WelvoVo.SEAZON_HONOR_PROTO)value, dest); break;
                case 220: Write((WelvoVo.TASK_DATA_PROTO)value, dest); break;
                // 221 is the highest key. A new type added at the end of the list gets 222 and
                // needs a matching case here.
                case 221: Write((WelvoVo.WEAPON_LEVEL_PROTO)value, dest); break;
            }
#pragma warning restore 0675
        }
    }
