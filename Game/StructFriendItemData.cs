/*
 * Value type for one friend entry, with its presence and fight-status enums. Equals compares
 * player_id only, so List lookups in FlagData and FlagInvitePanel treat entries with the same
 * player as one entry.
 */
using WelvoVo;


public struct StructFriendItemData
{
    /// <summary>
    /// 玩家状态
    /// </summary>
    public enum FriendState : int
    {
        /// <summary>
        /// Presence states with values 0, 1 and 2.
        /// </summary>
        OnLine = 0, /// 在线
        OnGame,     /// 游戏中
        OffLine,    /// 离线
    }

    public enum FightState : int
    {
        Free = 0,   ///可约战
        Fight,      ///约战中
    }


    public int model_id;
    public int icon;
    public int level;

    public long player_id;
    public string name;
    public string sign;
    //是否领取宝箱
    public bool has_flag_box;
    public string addr;

    public FriendState state;
    public int negative_energy;
    public long target_id;

    public int is_online; //两个都用，自己的

    public int grade;   //段位
    public int gradeLv; //段位等级

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        // Any other StructFriendItemData is equal when the player_id matches; objects of other
        // types fall back to the ValueType comparison.
        if (obj is StructFriendItemData)
            return player_id.Equals(((StructFriendItemData)obj).player_id);
        return base.Equals(obj);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}
