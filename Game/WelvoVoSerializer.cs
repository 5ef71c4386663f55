public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps each registered message type to a fixed integer key. The capacity of 222 equals the
    /// number of entries the static constructor adds (keys 0 to 221), so filling it needs no
    /// resize. The capacity is only a starting size, so adding more entries grows the dictionary
    /// rather than failing. Lookups use Type equality, so only the exact listed type matches. A
    /// subclass or an interface it implements does not match.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(222);
    /// <summary>
    /// Holds no per-instance state. Every instance answers GetKeyImpl from the same static table,
    /// so several models built from this class all report identical keys for the same type.
    /// </summary>
    public WelvoVoSerializer()
    {
    }
    /// <summary>
    /// Runs once, before the first use of the class, and fills knownTypes. The runtime makes that
    /// single run happen even when several threads reach the class at the same time. No shown code
    /// writes to the dictionary after this, so later calls only read it. If any Add here throws,
    /// the class fails to initialize, and every later use of it throws TypeInitializationException.
    /// </summary>
    static WelvoVoSerializer()
    {
        // The numbers run without gaps from 0 to 221, one per type. The entries follow the type
        // names in alphabetical order with case ignored: FIGHT_ names come before FIGHT2 names,
        // then FightPBProp, and later posInfo follows PLAYER_INFO_PROTO. GetKeyImpl hands each
        // number out unchanged, so editing or renumbering a line changes the key that type
        // reports.
        knownTypes.Add(typeof(WelvoVo.ACHIEVE_INFO_PROTO), 0);
        // Add rejects a type that is already present by throwing ArgumentException, which surfaces
        // as the initialization failure of the class. It does not check the numbers, so two types
        // given the same number would both be accepted and would report the same key.
        knownTypes.Add(typeof(WelvoVo.CACHE_DB_PLAYER), 1);
        knownTypes.Add(typeof(WelvoVo.CAN_TEAM_PLAYER_PROTO), 2);
        knownTypes.Add(typeof(WelvoVo.CHAT_INFO_PROTO), 3);
        // The FIGHT_CS_ types take the block 4 to 20. Inserting a new type here while keeping the
        // gapless, name-ordered numbering means renumbering every later entry, which changes all
        // of their keys as well.
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_BUY_RUNE_PROTO), 4);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO), 5);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO), 6);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_COMPOUND_RUNE_PROTO), 7);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_DS_TARGET_PROTO), 8);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_EXCHANGE_POINT_PROTO), 9);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_GM_COMMAND_PROTO), 10);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO), 11);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_LEAVE_FIGHT_PROTO), 12);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_LERAN_SKILL_PROTO), 13);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_PICKUP_EQUIP_PROTO), 14);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_PICKUP_RUNE_PROTO), 15);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_SELECT_RUNE_PROTO), 16);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_TAUNT_PROTO), 17);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO), 18);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO), 19);
        knownTypes.Add(typeof(WelvoVo.FIGHT_CS_USE_SKILL_PROTO), 20);
        // FIGHT_END_DATA, FIGHT_RELISE_SKILL_BULLET_DATA and FIGHT_RESULT_DATA take 21 to 23. By
        // name they sort after the FIGHT_CS_ block and before the FIGHT_SC_ block, which is why
        // they sit in the middle of the FIGHT_ names.
        knownTypes.Add(typeof(WelvoVo.FIGHT_END_DATA), 21);
        knownTypes.Add(typeof(WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA), 22);
        knownTypes.Add(typeof(WelvoVo.FIGHT_RESULT_DATA), 23);
        // The FIGHT_SC_ types take the block 24 to 50, the largest run among the FIGHT_ names.
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_BE_DS_PROTO), 24);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_BLOW_PI_PROTO), 25);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO), 26);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_BUY_RUNE_PROTO), 27);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO), 28);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO), 29);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_DEAD_PROTO), 30);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO), 31);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO), 32);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO), 33);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_DS_TARGET_PROTO), 34);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO), 35);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO), 36);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO), 37);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO), 38);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_FIGHT_END_PROTO), 39);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_KILL_COUNT_PROTO), 40);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO), 41);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO), 42);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO), 43);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_RELIVE_PROTO), 44);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_ROOM_INFO_PROTO), 45);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO), 46);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO), 47);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO), 48);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO), 49);
        knownTypes.Add(typeof(WelvoVo.FIGHT_SC_USE_SKILL_PROTO), 50);
        // The FIGHT2_ types take 51 to 57. They follow every FIGHT_ name because this ordering
        // puts the underscore before the digit.
        knownTypes.Add(typeof(WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO), 51);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_CS_MOVE_PROTO), 52);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_ENTITY_SCORE_DATA), 53);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO), 54);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO), 55);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_SC_MOVE_PROTO), 56);
        knownTypes.Add(typeof(WelvoVo.FIGHT2_SC_SCORE_PROTO), 57);
        // FightPBProp takes 58. Its mixed-case name falls between the FIGHT2_ names and
        // INJECT_RECORD_PROTO once case is ignored.
        knownTypes.Add(typeof(WelvoVo.FightPBProp), 58);
        knownTypes.Add(typeof(WelvoVo.INJECT_RECORD_PROTO), 59);
        knownTypes.Add(typeof(WelvoVo.ITEM_DATA_PROTO), 60);
        knownTypes.Add(typeof(WelvoVo.LINE_LIST_PROTO), 61);
        knownTypes.Add(typeof(WelvoVo.LOGIC_BGM_PROTO), 62);
        // The LOGIC_CS_ types take the block 63 to 116, which is 54 entries. Any change inside
        // this block moves keys for everything from here to the end of the table if the numbering
        // stays gapless.
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO), 63);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO), 64);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO), 65);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO), 66);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO), 67);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO), 68);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_DO_SIGN_PROTO), 69);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_DS_PLAYER_PROTO), 70);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO), 71);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO), 72);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO), 73);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_BGM_PROTO), 74);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO), 75);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO), 76);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO), 77);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO), 78);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO), 79);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO), 80);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO), 81);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO), 82);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO), 83);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO), 84);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO), 85);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO), 86);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO), 87);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO), 88);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO), 89);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO), 90);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO), 91);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO), 92);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO), 93);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO), 94);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO), 95);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_GM_COMMAND_PROTO), 96);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_INJECT_POWER_PROTO), 97);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO), 98);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_MATCH_PROTO), 99);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_MOVE2_PROTO), 100);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_PICK_BOX_PROTO), 101);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO), 102);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO), 103);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO), 104);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO), 105);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_SEAZON_ADMIRE_PROTO), 106);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_SEND_CHAT_MSG_PROTO), 107);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_SET_DESC_PROTO), 108);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_UNLOCK_FACE_PROTO), 109);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_UNLOCK_SKIN_PROTO), 110);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_UPDATE_SETTING_PROTO), 111);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_USE_BGM_PROTO), 112);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_USE_FACE_PROTO), 113);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_USE_ITEM_PROTO), 114);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_USE_SKIN_PROTO), 115);
        knownTypes.Add(typeof(WelvoVo.LOGIC_CS_WEAPON_UP_PROTO), 116);
        // The LOGIC_SC_ types take the block 117 to 178, directly after the last LOGIC_CS_ entry
        // at 116.
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO), 117);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_ADD_BLACK_RET_PROTO), 118);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO), 119);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_BOX_REWARD_RET_PROTO), 120);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO), 121);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_COMPOSE_BGM_RET_PROTO), 122);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO), 123);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_DO_SIGN_RETURN_PROTO), 124);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO), 125);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO), 126);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO), 127);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO), 128);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO), 129);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO), 130);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO), 131);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO), 132);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO), 133);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO), 134);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO), 135);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO), 136);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO), 137);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO), 138);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO), 139);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO), 140);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO), 141);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO), 142);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO), 143);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO), 144);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO), 145);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO), 146);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO), 147);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO), 148);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO), 149);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO), 150);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_MOVE2_PROTO), 151);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_NEW_APPLY_PROTO), 152);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO), 153);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO), 154);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO), 155);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO), 156);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO), 157);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO), 158);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO), 159);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO), 160);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_REC_BGM_PROTO), 161);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO), 162);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_REC_DS_PROTO), 163);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO), 164);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_RES_ACHIEVE_RWD_PROTO), 165);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_SEAZON_ADMIRE_RET_PROTO), 166);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_SEND_CLIENT_TEXT_PROTO), 167);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_SET_DESC_RET_PROTO), 168);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_SIGN_UPDATE_PROTO), 169);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_SYS_FLAG_FRIEND_PROTO), 170);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_TALENT_UPDATE_PROTO), 171);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO), 172);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO), 173);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO), 174);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO), 175);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO), 176);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO), 177);
        knownTypes.Add(typeof(WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO), 178);
        // The LOGIN_ types take 179 to 193. The LOGIN_CS_ names hold 179 to 186 and the LOGIN_SC_
        // names hold 187 to 193.
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO), 179);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO), 180);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO), 181);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_HEART_BEAT_PROTO), 182);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO), 183);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO), 184);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_LOGOUT_PROTO), 185);
        knownTypes.Add(typeof(WelvoVo.LOGIN_CS_SIGN_IN_PROTO), 186);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO), 187);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO), 188);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO), 189);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO), 190);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO), 191);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_SIGN_IN_PROTO), 192);
        knownTypes.Add(typeof(WelvoVo.LOGIN_SC_TICKOUT_PROTO), 193);
        // The MATCHING_ types take 194 to 210. The MATCHING_CS_ names hold 194 to 201 and the
        // MATCHING_SC_ names hold 202 to 210.
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_CONFIRM_PROTO), 194);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO), 195);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO), 196);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO), 197);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_REFUSE_PROTO), 198);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO), 199);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO), 200);
        knownTypes.Add(typeof(WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO), 201);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_CONFIRM_PROTO), 202);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_MATCH_PROTO), 203);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO), 204);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO), 205);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_REMATCHING_PROTO), 206);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_STOP_MATCH_PROTO), 207);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO), 208);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA), 209);
        knownTypes.Add(typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO), 210);
        // MatchPlayerInfo takes 211. It follows the MATCHING_ names because, with case ignored,
        // "MATCHP" sorts after "MATCHI".
        knownTypes.Add(typeof(WelvoVo.MatchPlayerInfo), 211);
        knownTypes.Add(typeof(WelvoVo.Package), 212);
        knownTypes.Add(typeof(WelvoVo.PLAYER_INFO_PROTO), 213);
        knownTypes.Add(typeof(WelvoVo.posInfo), 214);
        knownTypes.Add(typeof(WelvoVo.RELATION_FRESH_DATA_PROTO), 215);
        knownTypes.Add(typeof(WelvoVo.REWARD_INFO_PROTO), 216);
        knownTypes.Add(typeof(WelvoVo.REWARD_ITEM_PROTO), 217);
        knownTypes.Add(typeof(WelvoVo.SEAZON_DATA_PROTO), 218);
        knownTypes.Add(typeof(WelvoVo.SEAZON_HONOR_PROTO), 219);
        knownTypes.Add(typeof(WelvoVo.TASK_DATA_PROTO), 220);
        // This is the last entry, at 221, bringing the count to 222, the same as the capacity
        // given to the dictionary. Appending a new type with 222 keeps the numbering gapless
        // without changing any earlier key. It only pushes the dictionary past its starting size.
        knownTypes.Add(typeof(WelvoVo.WEAPON_LEVEL_PROTO), 221);
    }
    /// <summary>
    /// Returns the fixed index of a registered type, or -1 when the model does not know it.
    /// </summary>
    protected override int GetKeyImpl(System.Type key)
    {
        // Receives the number found by TryGetValue. On a failed lookup TryGetValue sets it to 0,
        // which is also the real key of ACHIEVE_INFO_PROTO, so the result must be chosen by the
        // returned bool rather than read from index alone.
        int index;
        // For example, typeof(WelvoVo.CHAT_INFO_PROTO) is found with 3, and 3 is returned.
        // typeof(string) is not listed, so TryGetValue returns false, leaves index at 0, and the
        // method returns -1. A null key makes TryGetValue throw ArgumentNullException instead of
        // returning -1.
        return knownTypes.TryGetValue(key, out index) ? index : -1;
    }
}
