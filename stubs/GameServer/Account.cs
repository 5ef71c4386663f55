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
        /// <summary>The hero's cell on the hall's 100x100 grid (5101 x/y); a new role starts in the middle.</summary>
        public int HallX = 50;
        public int HallY = 50;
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

        public int DsRelationTimes = 5;
        public int DsFightTimes = 5;
        public int NegPower;
        public List<long> DsFriends = new List<long>();

        public int AchieveGrade;
        public int AchieveScore;
        public int RewardGrade = 1;
        public List<ACHIEVE_INFO_PROTO> Achievements = new List<ACHIEVE_INFO_PROTO>();

        /// <summary>Season records by battle type (1 rank, 2 match).</summary>
        public Dictionary<int, SEAZON_DATA_PROTO> Seasons = new Dictionary<int, SEAZON_DATA_PROTO>();
        /// <summary>Season score (15103 count_score) by battle type: points that keep a star on a loss.</summary>
        public Dictionary<int, int> SeasonScores = new Dictionary<int, int>();

        // Relations, by dbid.
        public List<long> Friends = new List<long>();
        public List<long> Applies = new List<long>();
        public List<long> Black = new List<long>();

        /// <summary>Heartbeats (1100) received while signed in.</summary>
        public int Heartbeats;
        /// <summary>Weapon levels by weapon id; a weapon not listed is at level 1.</summary>
        public Dictionary<int, int> WeaponLevels = new Dictionary<int, int>();
        /// <summary>Music pieces owned by BGM id and the one in use (pushed as 6506 on entering the hall; 0 when none); the compose material is a bag item.</summary>
        public Dictionary<int, int> Bgms = new Dictionary<int, int>();
        public int CurBgm;
        /// <summary>Today's tasks (state 0 not done, 1 done, 2 claimed) and the extra reward.</summary>
        public List<TASK_DATA_PROTO> Tasks = new List<TASK_DATA_PROTO>();
        public int TaskExtraReward;
        public int TaskExtraPicked;
        /// <summary>The prize pool (PrizePool row ids) and the refreshes left today.</summary>
        public List<int> PrizePool = new List<int>();
        public int PrizeFreshTimes;
        /// <summary>Players met in recent fights, newest last (5512).</summary>
        public List<long> RecentMates = new List<long>();

        // The flag (5900-5917): 0 none, 1 a task under way, 2 finished (FlagResult 1 won, 0 failed).
        public int InFlag;
        public int FlagTask;
        public int FlagProgress;
        public int FlagResult;
        public int FlagTimes = 3;
        public int FlagDeals;
        /// <summary>The three dealt cards (table flag ids) until one is raised.</summary>
        public List<int> FlagChoices = new List<int>();
        /// <summary>Gifts of power left today, the boxes waiting to be filled and the power in the current one.</summary>
        public int PowerTimes = 3;
        public int BoxNum;
        public int BoxPower;
        public List<INJECT_RECORD_PROTO> InjectRecords = new List<INJECT_RECORD_PROTO>();

        /// <summary>Season honours: honour id → count (6105).</summary>
        public Dictionary<int, int> Honors = new Dictionary<int, int>();
    }
}
