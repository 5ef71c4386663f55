/*
 * Holds the player's account, role and server fields in a lazily created static instance, changed
 * only through its own methods. _UpdateBase reports a level rise to the SDK manager before copying
 * server values, and both it and SetName broadcast Player_Update for listeners.
 */
using System;
using WelvoVo;
using LitJson;

public class UserData : Data {

    private static UserData _instance;

    /// <summary>
    /// Defaults give an empty account at level 1 with zero money, so the first update with a level
    /// above 1 counts as a rise.
    /// </summary>
    public UserData() {
        this.name = string.Empty;
        this.dbid = string.Empty;
        this.money = 0;
        this.xp = 0;
        this.level = 1;
        this.skin = 0;
        this.roleName = string.Empty;
        this.viplevel = 0;
        this.factionName = string.Empty;
        this.serverid = 0;
        this.servername = string.Empty;
        this.createTick = 0;
    }

    public static UserData instance {
        get {
            if (_instance == null) {
                _instance = new UserData();
            }
            return _instance;
        }
    }

    public string dbid { get; private set; }  //账号ID

    public string name { get; private set; }  //账号名称

    public int money { get; private set; } //金钱

    public int xp { get; private set; }  //经验

    public int level { get; private set; } //等级

    public int skin { get; private set; } //模型皮肤

    public string roleName { get; private set; } //昵称

    public int viplevel { get; private set; } //VIP等级

    public string factionName { get; private set; }  //所属公会名

    public int serverid { get; private set; } //服务器Id

    public string servername { get; private set; } //服务器名称

    public int createTick { get; private set; }  //注册时间

    public void _UpdateBase(LOGIC_SC_PROP_UPDATE_PROTO _data) {
        // Compared before the fields are overwritten; the SDK call passes the incoming level,
        // name, VIP level, faction and money with the stored account, server and creation tick.
        if (_data.level > this.level)  //等级发生变化
        {
            MonoSingleton<SDKManager>.instance.OnEnterGame(dbid, this.serverid, _data.level, this.servername, _data.name, this.createTick.ToString(), _data.viplevel.ToString(), _data.factionName, 4, _data.money.ToString());
        }
        this.money = _data.money;
        this.xp = _data.xp;
        this.level = _data.level;
        this.skin = _data.skin;
        this.roleName = _data.name;
        this.viplevel = _data.viplevel;
        this.factionName = _data.factionName;

        // Broadcast after all fields are set, so listeners read the new values.
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Player_Update);
    }

    /// <summary>
    /// 设置服务器信息
    /// </summary>
    public void SetSeverInfo(int id, string name, int tick) {
        // Fills the fields that _UpdateBase forwards to the SDK manager.
        this.serverid = id;
        this.servername = name;
        this.createTick = tick;
    }

    /// <summary>
    /// 设置账户
    /// </summary>
    public void SetDBID(string _dbid) {
        this.dbid = _dbid;
    }

    /// <summary>
    /// 设置账户名称
    /// </summary>
    public void SetName(string _name) {
        // Broadcasts only when the name actually differs; setting the same name does nothing.
        if (!this.name.Equals(_name)) {
            this.name = _name;
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Player_Update);
        }
    }

}
