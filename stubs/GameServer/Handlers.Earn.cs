// Stand-in for the game server's fight results: what a player earns at a fight's end (15103), from the fight and the tables.
using System;
using System.Collections.Generic;
using WelvoVo;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>What a win and a loss give: xp, coins and the Reward table's rewardID.</summary>
        public int WinXp = 120, LossXp = 50, WinMoney = 100, LossMoney = 50, WinReward = 11, LossReward = 12;

        /// <summary>The fight's honours by fighter, ';'-separated as 15103 carries them: 1 the most kills, 2 the fewest deaths, 3 the most points, each to the first in the ranking who holds it (kills and points only above 0).</summary>
        static Dictionary<Fighter, string> Honours(List<Fighter> ranked)
        {
            Dictionary<Fighter, string> honours = new Dictionary<Fighter, string>();
            ranked.ForEach(f => honours[f] = "");
            Func<Fighter, int>[] by = { f => f.Kills, f => -f.Deaths, f => f.Points };
            for (int id = 1; id <= by.Length; id++)
            {
                Fighter best = ranked[0];
                foreach (Fighter f in ranked)
                {
                    if (by[id - 1](f) > by[id - 1](best))
                    {
                        best = f;
                    }
                }
                if (id == 2 || by[id - 1](best) > 0)
                {
                    honours[best] += (honours[best] == "" ? "" : ";") + id;
                }
            }
            return honours;
        }

        /// <summary>A player's earnings by the result: xp and coins (the level by player_level.up_xp), the Reward table's reward into the bag,
        /// season stars and grade, the honours, and the others of the fight as recent mates. Returns the 15103 that shows them.</summary>
        FIGHT_SC_FIGHT_END_PROTO Earn(FightRoom room, Fighter f, bool win, string honour)
        {
            Account a = f.Account;
            FIGHT_SC_FIGHT_END_PROTO end = new FIGHT_SC_FIGHT_END_PROTO
            {
                exp = a.Xp,
                addExp = win ? WinXp : LossXp,
                money = a.Money,
                addMoney = win ? WinMoney : LossMoney,
                player_grade = a.Level,
                battle_type = room.BattleType,
            };
            a.Xp += end.addExp;
            a.Money += end.addMoney;
            int up;
            while ((up = ItemsInt(ItemsRow("player_level", a.Level), "up_xp")) > 0 && a.Xp >= up && ItemsRow("player_level", a.Level + 1) != null)
            {
                a.Xp -= up;
                a.Level++;
            }
            end.new_player_grade = a.Level;
            ItemsProps(f.Session, a);
            foreach (Dictionary<string, string> row in ItemsRows("Reward", "rewardID", win ? WinReward : LossReward))
            {
                REWARD_ITEM_PROTO item = new REWARD_ITEM_PROTO { id = ItemsInt(row, "ItemID"), num = ItemsInt(row, "num") };
                GiveItem(f.Session, a, item.id, item.num);
                end.reward.Add(item);
            }
            SeasonResult(room.BattleType, f, win, end);
            foreach (string id in honour.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int had;
                a.Honors.TryGetValue(int.Parse(id), out had);
                a.Honors[int.Parse(id)] = had + 1;
            }
            foreach (Fighter mate in room.Fighters)
            {
                if (mate.Account != null && mate != f)
                {
                    a.RecentMates.Remove(mate.Account.Dbid);
                    a.RecentMates.Add(mate.Account.Dbid);
                }
            }
            return end;
        }

        /// <summary>Season stars by the result, the grade by the season table (seazon for battle type 1, else seazon_mul: the last row whose star_num the stars reach);
        /// a win also gives a point of score (up to the grade's star_protect), which a loss spends before a star. The new season goes to the player (6103).</summary>
        void SeasonResult(int battleType, Fighter f, bool win, FIGHT_SC_FIGHT_END_PROTO end)
        {
            Account a = f.Account;
            string table = battleType == 1 ? "seazon" : "seazon_mul";
            SEAZON_DATA_PROTO season;
            if (!a.Seasons.TryGetValue(battleType, out season))
            {
                season = new SEAZON_DATA_PROTO { seazon_num = SeasonNum, grade = 1 };
                a.Seasons[battleType] = season;
            }
            int score;
            a.SeasonScores.TryGetValue(battleType, out score);
            end.grade = season.grade;
            end.star_num = season.star;
            end.count_score = score;
            int stars = ItemsInt(ItemsRow(table, season.grade), "star_num") + season.star;
            if (win)
            {
                stars++;
                score++;
            }
            else if (score > 0)
            {
                score--;
            }
            else
            {
                stars = Math.Max(0, stars - 1);
            }
            Dictionary<string, string> grade = ItemsTable(table).FindLast(r => ItemsInt(r, "star_num") <= stars);
            season.grade = ItemsInt(grade, "id");
            season.star = stars - ItemsInt(grade, "star_num");
            a.SeasonScores[battleType] = score = Math.Min(score, ItemsInt(grade, "star_protect"));
            season.game_num++;
            season.win_num += win ? 1 : 0;
            season.kill_count += f.Kills;
            season.max_kill = Math.Max(season.max_kill, f.Kills);
            season.max_point = Math.Max(season.max_point, f.Points);
            end.new_grade = season.grade;
            end.new_star_num = season.star;
            end.new_count_score = score;
            Send(f.Session, 6103, SeasonData(a, battleType));
        }
    }
}
