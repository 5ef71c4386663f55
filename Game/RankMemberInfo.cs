/// <summary>
/// Holds one player's row in a ranking: identity, stones, kill and death counts, rank, weapon,
/// model and display strings.
/// </summary>
public struct RankMemberInfo
{
    public bool isMe;   //是否是自己
    public int headIcon;    //头像
    public long playerId;   //id
    
    public int bigStone;    //工作石
    public int smallStone1; //技能石1
    public int smallStone2; //技能石2
    public int smallStone3; //技能石3

    public int jupi;    //橘皮
    public int killNum; //击杀数
    public int deathNum;    //死亡数
    public int rank;    //排名
    public int weapon;    //武器
    public int modelId;   //造型id

    public string name;
    public string honour;

    /// <summary>
    /// Every parameter is optional, yet new RankMemberInfo() with no arguments gives the struct's
    /// default value instead of calling this, leaving modelId 0 and the strings null.
    /// </summary>
    public RankMemberInfo(bool _isMe = false, int _headIcon = 0, long _playerId = 0, int _bigStone = 0 , int _smallStone1 = 0 , int _smallStone2 = 0 , int _smallStone3 = 0 ,int _jupi = 0,int _killNum = 0,int _deathNum = 0,int _rank = 0,int _weapon = 0, int _modelId = 0, string _name = "", string _honour = "")
    {
        isMe = _isMe;
        headIcon = _headIcon;
        playerId = _playerId;
        bigStone = _bigStone;
        smallStone1 = _smallStone1;
        smallStone2 = _smallStone2;
        smallStone3 = _smallStone3;
        jupi = _jupi;
        killNum = _killNum;
        deathNum = _deathNum;
        rank = _rank;
        weapon = _weapon;
        // A model id of 0 or below falls back to 1, e.g. -2 becomes 1.
        modelId = _modelId <= 0 ? 1 : _modelId;
        name = _name;
        honour = _honour;
    }
}
