// Stand-in for the game server's player records: one account per sign-in open id, kept in memory.
using System.Collections.Generic;
using WelvoVo;

namespace GameServer
{
    public class Account
    {
        public string OpenId;
        public long Dbid;
        public int CreateTick;

        // The role, once created (1003).
        public string Name = "";
        public int Model;
        public int Skin;
        public bool HasRole { get { return Name != ""; } }

        public int Money;
        public int Xp;
        public int Level;
        public string Desc = "";
        public string Setting = "";
        public int Line = 1;
        public int HallX;
        public int HallY;
        /// <summary>A fight room to return to (1001.fightid), 0 when none.</summary>
        public int FightId;

        /// <summary>Bag: item id → count and time of last change.</summary>
        public Dictionary<int, ITEM_DATA_PROTO> Items = new Dictionary<int, ITEM_DATA_PROTO>();
        public List<int> Skins = new List<int>();
        public List<int> Looks = new List<int>();
        public List<int> Acts = new List<int>();
        /// <summary>Face slots 1-3 looks, 4-6 actions; 0 is empty.</summary>
        public List<int> FaceCfg = new List<int> { 0, 0, 0, 0, 0, 0 };

        public int MainTalent;
        public int SubTalent1;
        public int SubTalent2;

        public int SignDays;
        public bool SignedToday;

        public int DsRelationTimes;
        public int DsFightTimes;
        public int NegPower;
        public List<long> DsFriends = new List<long>();

        public int AchieveGrade;
        public int AchieveScore;
        public int RewardGrade = 1;
        public List<ACHIEVE_INFO_PROTO> Achievements = new List<ACHIEVE_INFO_PROTO>();

        /// <summary>Season records by battle type (1 rank, 2 match).</summary>
        public Dictionary<int, SEAZON_DATA_PROTO> Seasons = new Dictionary<int, SEAZON_DATA_PROTO>();

        // Relations, by dbid.
        public List<long> Friends = new List<long>();
        public List<long> Applies = new List<long>();
        public List<long> Black = new List<long>();

        /// <summary>The chosen music (table BGM id), pushed as 6506 on entering the hall; 0 when none.</summary>
        public int Bgm;
    }
}
