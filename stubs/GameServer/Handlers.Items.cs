// Stand-in for the game server's replies for the hall's own screens: bag, lottery, weapons, skins, faces, music, talents, daily tasks.
using System;
using System.Collections.Generic;
using System.IO;
using WelvoVo;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Money a weapon level-up costs, times the level it starts from.</summary>
        public int WeaponUpMoney = 100;
        /// <summary>Money a face unlock costs, besides its pieces.</summary>
        public int FaceMoney = 50;
        /// <summary>The lottery ticket item a draw uses up, and the pool size and refreshes a day.</summary>
        public int PrizeTicket = 6000;
        public int PrizePoolSize = 6;
        public int PrizeFreshTimes = 3;
        /// <summary>The bag item that is the music compose material ("音乐碎片").</summary>
        public int BgmPiece = 5000;
        /// <summary>The rewardID of the daily tasks' extra reward.</summary>
        public int TaskExtraReward = 1;

        readonly Random itemsRandom = new Random();
        readonly Dictionary<string, List<Dictionary<string, string>>> itemsTables = new Dictionary<string, List<Dictionary<string, string>>>();

        bool HandleItems(Session s, ushort id, byte[] body)
        {
            Account a = s.Account;
            if (a == null)
            {
                return id == 5001 || id == 5002 || id == 5800 || id == 5801 || (id >= 6200 && id <= 6209) || (id >= 6300 && id <= 6303)
                    || (id >= 6400 && id <= 6403) || (id >= 6500 && id <= 6505) || (id >= 6600 && id <= 6605);
            }
            switch (id)
            {
                case 6200: // use an item: a box gives its Reward rows
                    {
                        LOGIC_CS_USE_ITEM_PROTO req = Proto.From<LOGIC_CS_USE_ITEM_PROTO>(body);
                        if (req.item_num <= 0 || ItemCount(a, req.item_id) < req.item_num)
                        {
                            ItemsRefuse(s, 62, 1);
                            break;
                        }
                        TakeItem(s, a, req.item_id, req.item_num);
                        LOGIC_SC_OPEN_BOX_RET_PROTO box = new LOGIC_SC_OPEN_BOX_RET_PROTO();
                        for (int i = 0; i < req.item_num; i++)
                        {
                            foreach (Dictionary<string, string> row in ItemsRows("Reward", "rewardID", ItemsInt(ItemsRow("RewardItem", req.item_id), "effect_id")))
                            {
                                int item = ItemsInt(row, "ItemID"), num = ItemsInt(row, "num");
                                GiveItem(s, a, item, num);
                                box.item_list.Add(new ITEM_DATA_PROTO { item_id = item, item_num = num });
                            }
                        }
                        if (box.item_list.Count > 0)
                        {
                            Send(s, 6203, box);
                        }
                        break;
                    }
                case 6208: // own skins
                    {
                        LOGIC_SC_GET_OWN_SKIN_RET_PROTO ret = new LOGIC_SC_GET_OWN_SKIN_RET_PROTO();
                        ret.skin_id_list.AddRange(a.Skins);
                        Send(s, 6209, ret);
                        break;
                    }
                case 6204: // unlock a skin with its pieces (heropiece mat_id x need_num)
                    {
                        int skin = Proto.From<LOGIC_CS_UNLOCK_SKIN_PROTO>(body).skin_id;
                        Dictionary<string, string> row = ItemsRow("heropiece", skin);
                        if (row == null || a.Skins.Contains(skin))
                        {
                            break;
                        }
                        if (!PayPieces(s, a, ItemsInt(row, "mat_id"), ItemsInt(row, "need_num"), 0))
                        {
                            break;
                        }
                        a.Skins.Add(skin);
                        Send(s, 6205, new LOGIC_SC_UNLOCK_SKIN_RET_PROTO { skin_id = skin });
                        break;
                    }
                case 6206: // use an owned skin
                    {
                        int skin = Proto.From<LOGIC_CS_USE_SKIN_PROTO>(body).skin_id;
                        if (!a.Skins.Contains(skin))
                        {
                            break;
                        }
                        a.Skin = skin;
                        ItemsProps(s, a);
                        Send(s, 6207, new LOGIC_SC_USE_SKIN_RET_PROTO { skin_id = skin });
                        break;
                    }
                case 6300: // weapon levels
                    {
                        LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO ret = new LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO();
                        foreach (KeyValuePair<int, int> w in a.WeaponLevels)
                        {
                            ret.weapon_list.Add(new WEAPON_LEVEL_PROTO { weapon_id = w.Key, weapon_level = w.Value });
                        }
                        Send(s, 6301, ret);
                        break;
                    }
                case 6302: // weapon level-up: the level's pieces (weapon prop x num) and money
                    {
                        int weapon = Proto.From<LOGIC_CS_WEAPON_UP_PROTO>(body).weapon_id;
                        int level;
                        if (!a.WeaponLevels.TryGetValue(weapon, out level))
                        {
                            level = 1;
                        }
                        Dictionary<string, string> row = ItemsTable("weapon").Find(r => ItemsInt(r, "weapon_id") == weapon && ItemsInt(r, "lv") == level);
                        if (row == null || ItemsInt(row, "num") == 0)
                        {
                            break;
                        }
                        if (!PayPieces(s, a, ItemsInt(row, "prop"), ItemsInt(row, "num"), WeaponUpMoney * level))
                        {
                            break;
                        }
                        a.WeaponLevels[weapon] = level + 1;
                        Send(s, 6303, new LOGIC_SC_WEAPON_UP_RET_PROTO { weapon_id = weapon, weapon_level = level + 1 });
                        break;
                    }
                case 6400: // unlock a face (1 look, 2 action) with its pieces and money
                    {
                        LOGIC_CS_UNLOCK_FACE_PROTO req = Proto.From<LOGIC_CS_UNLOCK_FACE_PROTO>(body);
                        List<int> owned = req.face_type == 1 ? a.Looks : a.Acts;
                        Dictionary<string, string> row = ItemsRow("face", req.face_id);
                        if (row == null || owned.Contains(req.face_id))
                        {
                            break;
                        }
                        if (!PayPieces(s, a, ItemsInt(row, "mat_id"), ItemsInt(row, "need_num"), FaceMoney))
                        {
                            break;
                        }
                        owned.Add(req.face_id);
                        Send(s, 6401, new LOGIC_SC_UNLOCK_FACE_RET_PROTO { face_id = req.face_id, face_type = req.face_type });
                        break;
                    }
                case 6402: // put an owned face in a slot (opt 1) or clear the slot (opt 2)
                    {
                        LOGIC_CS_USE_FACE_PROTO req = Proto.From<LOGIC_CS_USE_FACE_PROTO>(body);
                        if (req.face_pos < 1 || req.face_pos > a.FaceCfg.Count)
                        {
                            break;
                        }
                        List<int> owned = req.face_pos <= 3 ? a.Looks : a.Acts;
                        if (req.opt_type == 1 && owned.Contains(req.face_id))
                        {
                            a.FaceCfg[req.face_pos - 1] = req.face_id;
                        }
                        else if (req.opt_type == 2 && a.FaceCfg[req.face_pos - 1] == req.face_id)
                        {
                            a.FaceCfg[req.face_pos - 1] = 0;
                        }
                        else
                        {
                            break;
                        }
                        Send(s, 6403, new LOGIC_SC_USE_FACE_RET_PROTO { face_id = req.face_id, face_pos = req.face_pos, opt_type = req.opt_type });
                        break;
                    }
                case 6500: // music owned
                    {
                        LOGIC_SC_GET_BGM_RET_PROTO ret = new LOGIC_SC_GET_BGM_RET_PROTO { cur_bgm = a.CurBgm, m_piece_num = ItemCount(a, BgmPiece) };
                        foreach (KeyValuePair<int, int> b in a.Bgms)
                        {
                            ret.bgm_list.Add(new LOGIC_BGM_PROTO { bgm_id = b.Key, num = b.Value });
                        }
                        Send(s, 6501, ret);
                        break;
                    }
                case 6502: // use an owned piece: the hall (everyone on the line) plays it
                    {
                        int bgm = Proto.From<LOGIC_CS_USE_BGM_PROTO>(body).bgm_id;
                        if (!a.Bgms.ContainsKey(bgm))
                        {
                            break;
                        }
                        a.CurBgm = bgm;
                        Send(s, 6503, new LOGIC_SC_USE_BGM_RET_PROTO { bgm_id = bgm });
                        foreach (Session other in Sessions.FindAll(x => x.Account != null && x.Account.Line == a.Line))
                        {
                            Send(other, 6506, new LOGIC_SC_REC_BGM_PROTO { bgm_id = bgm });
                        }
                        break;
                    }
                case 6504: // compose a piece of the target star, one of that star's at random, from the BGM_compose recipe
                    {
                        LOGIC_CS_COMPOSE_BGM_PROTO req = Proto.From<LOGIC_CS_COMPOSE_BGM_PROTO>(body);
                        Dictionary<string, string> recipe = ItemsRow("BGM_compose", req.target_star);
                        List<Dictionary<string, string>> star = ItemsRows("BGM", "bgm_star", req.target_star);
                        if (recipe == null || star.Count == 0)
                        {
                            break;
                        }
                        Dictionary<int, int> need = new Dictionary<int, int>();
                        int[] ids = { req.one_star_id, req.two_star_id, req.three_star_id, req.four_star_id1, req.four_star_id2 };
                        string[] cols = { "one_num", "two_num", "three_num", "four_num1", "four_num2" };
                        for (int i = 0; i < ids.Length; i++)
                        {
                            int n = ItemsInt(recipe, cols[i]);
                            if (n > 0)
                            {
                                int have;
                                need.TryGetValue(ids[i], out have);
                                need[ids[i]] = have + n;
                            }
                        }
                        int material = ItemsInt(recipe, "need_mat_num");
                        bool enough = ItemCount(a, BgmPiece) >= material;
                        foreach (KeyValuePair<int, int> n in need)
                        {
                            int have;
                            enough &= a.Bgms.TryGetValue(n.Key, out have) && have >= n.Value;
                        }
                        if (!enough)
                        {
                            ItemsRefuse(s, 62, 1);
                            break;
                        }
                        if (material > 0)
                        {
                            TakeItem(s, a, BgmPiece, material);
                        }
                        foreach (KeyValuePair<int, int> n in need)
                        {
                            a.Bgms[n.Key] -= n.Value;
                            if (a.Bgms[n.Key] == 0 && n.Key != a.CurBgm)
                            {
                                a.Bgms.Remove(n.Key);
                            }
                        }
                        int got = ItemsInt(star[itemsRandom.Next(star.Count)], "id");
                        int old;
                        a.Bgms.TryGetValue(got, out old);
                        a.Bgms[got] = old + 1;
                        Send(s, 6505, new LOGIC_SC_COMPOSE_BGM_RET_PROTO { bgm_id = got });
                        break;
                    }
                case 5001: // talents
                    Send(s, 5003, new LOGIC_SC_TALENT_UPDATE_PROTO { mainTalent = a.MainTalent, subTalent1 = a.SubTalent1, subTalent2 = a.SubTalent2 });
                    break;
                case 5002: // choose a talent: index 1 main (type 1), 2 and 3 support (type 2), once unlocked by level
                    {
                        LOGIC_CS_ACTIVE_TALENT_PROTO req = Proto.From<LOGIC_CS_ACTIVE_TALENT_PROTO>(body);
                        Dictionary<string, string> row = ItemsRow("talent", req.talentID);
                        if (row == null || req.index < 1 || req.index > 3 || ItemsInt(row, "type") != (req.index == 1 ? 1 : 2) || ItemsInt(row, "unlockLevel") > a.Level)
                        {
                            break;
                        }
                        if (req.index == 1)
                        {
                            a.MainTalent = req.talentID;
                        }
                        else if (req.index == 2)
                        {
                            a.SubTalent1 = req.talentID;
                        }
                        else
                        {
                            a.SubTalent2 = req.talentID;
                        }
                        Send(s, 5003, new LOGIC_SC_TALENT_UPDATE_PROTO { mainTalent = a.MainTalent, subTalent1 = a.SubTalent1, subTalent2 = a.SubTalent2 });
                        break;
                    }
                case 5800: // today's tasks
                    {
                        DealTasks(a);
                        LOGIC_SC_GET_TASK_DATA_RET_PROTO ret = new LOGIC_SC_GET_TASK_DATA_RET_PROTO { extra_reward = a.TaskExtraReward, extra_reward_pick = a.TaskExtraPicked };
                        ret.task_list.AddRange(a.Tasks);
                        Send(s, 5802, ret);
                        break;
                    }
                case 5801: // claim a done task (1-3) or, all three done, the extra reward (4)
                    {
                        int index = Proto.From<LOGIC_CS_PICK_TASK_REWARD_PROTO>(body).reward_index;
                        int reward;
                        if (index >= 1 && index <= a.Tasks.Count && a.Tasks[index - 1].state == 1)
                        {
                            a.Tasks[index - 1].state = 2;
                            reward = ItemsInt(ItemsRow("task", a.Tasks[index - 1].task_id), "rewardID");
                        }
                        else if (index == 4 && a.TaskExtraPicked == 0 && a.Tasks.Count > 0 && a.Tasks.TrueForAll(t => t.state != 0))
                        {
                            a.TaskExtraPicked = 1;
                            reward = a.TaskExtraReward;
                        }
                        else
                        {
                            ItemsRefuse(s, 62, 2);
                            break;
                        }
                        GiveReward(s, a, reward);
                        Send(s, 5803, new LOGIC_SC_PICK_TASK_REWARD_RET_PROTO { reward_index = index });
                        break;
                    }
                case 6600: // the prize pool and refreshes left
                    {
                        if (a.PrizePool.Count == 0)
                        {
                            NewPrizePool(a);
                            a.PrizeFreshTimes = PrizeFreshTimes;
                        }
                        LOGIC_SC_GET_PRIZE_DATA_RET_PROTO ret = new LOGIC_SC_GET_PRIZE_DATA_RET_PROTO { prize_fresh_times = a.PrizeFreshTimes };
                        ret.prize_pool.AddRange(a.PrizePool);
                        Send(s, 6601, ret);
                        break;
                    }
                case 6602: // a draw from the pool uses up one ticket
                    {
                        if (a.PrizePool.Count == 0 || ItemCount(a, PrizeTicket) < 1)
                        {
                            ItemsRefuse(s, 62, 3);
                            break;
                        }
                        TakeItem(s, a, PrizeTicket, 1);
                        Dictionary<string, string> row = ItemsRow("PrizePool", a.PrizePool[itemsRandom.Next(a.PrizePool.Count)]);
                        REWARD_INFO_PROTO reward = new REWARD_INFO_PROTO { id = ItemsInt(row, "ItemID"), num = ItemsInt(row, "num") };
                        GiveItem(s, a, reward.id, reward.num);
                        Send(s, 6603, new LOGIC_SC_GET_DO_PRIZE_RET_PROTO { reward = reward });
                        break;
                    }
                case 6604: // a new pool, while refreshes are left
                    {
                        if (a.PrizeFreshTimes <= 0)
                        {
                            ItemsRefuse(s, 62, 4);
                            break;
                        }
                        a.PrizeFreshTimes--;
                        NewPrizePool(a);
                        LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO ret = new LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO { prize_fresh_times = a.PrizeFreshTimes };
                        ret.prize_pool.AddRange(a.PrizePool);
                        Send(s, 6605, ret);
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }

        void NewPrizePool(Account a)
        {
            List<Dictionary<string, string>> rows = ItemsTable("PrizePool");
            a.PrizePool.Clear();
            for (int i = 0; i < PrizePoolSize && i < rows.Count; i++)
            {
                a.PrizePool.Add(ItemsInt(rows[itemsRandom.Next(rows.Count)], "id"));
            }
        }

        /// <summary>Takes the pieces and the money, or refuses (5303) and takes nothing.</summary>
        bool PayPieces(Session s, Account a, int item, int num, int money)
        {
            if (a.Money < money)
            {
                ItemsRefuse(s, 1, 1);
                return false;
            }
            if (num > 0 && ItemCount(a, item) < num)
            {
                ItemsRefuse(s, 62, 1);
                return false;
            }
            if (money > 0)
            {
                a.Money -= money;
                ItemsProps(s, a);
            }
            if (num > 0)
            {
                TakeItem(s, a, item, num);
            }
            return true;
        }

        /// <summary>A refusal shown from table clientMsg (sysId, msgId).</summary>
        void ItemsRefuse(Session s, int sysId, int textId)
        {
            Send(s, 5303, new LOGIC_SC_SEND_CLIENT_TEXT_PROTO { sysId = sysId, textId = textId });
        }

        void ItemsProps(Session s, Account a)
        {
            Send(s, 5302, new LOGIC_SC_PROP_UPDATE_PROTO { money = a.Money, xp = a.Xp, level = a.Level, skin = a.Skin, name = a.Name });
        }

        int ItemCount(Account a, int item)
        {
            ITEM_DATA_PROTO cell;
            return a.Items.TryGetValue(item, out cell) ? cell.item_num : 0;
        }

        /// <summary>Adds to the bag (6202 op 1 new, 2 more); item 1 is money.</summary>
        void GiveItem(Session s, Account a, int item, int num)
        {
            if (item == 1)
            {
                a.Money += num;
                ItemsProps(s, a);
                return;
            }
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            ITEM_DATA_PROTO cell;
            bool had = a.Items.TryGetValue(item, out cell);
            if (!had)
            {
                cell = new ITEM_DATA_PROTO { item_id = item };
                a.Items[item] = cell;
            }
            cell.item_num += num;
            cell.update_time = now;
            Send(s, 6202, new LOGIC_SC_UPDATE_ITEM_PROTO { item_id = item, op_type = had ? 2 : 1, op_num = num, update_time = now });
        }

        /// <summary>Today's tasks, once: the first three rows of table task.</summary>
        void DealTasks(Account a)
        {
            if (a.Tasks.Count == 0)
            {
                List<Dictionary<string, string>> rows = ItemsTable("task");
                for (int i = 0; i < 3 && i < rows.Count; i++)
                {
                    a.Tasks.Add(new TASK_DATA_PROTO { task_id = ItemsInt(rows[i], "id") });
                }
                a.TaskExtraReward = TaskExtraReward;
            }
        }

        /// <summary>Gives the lines of a reward (table Reward).</summary>
        void GiveReward(Session s, Account a, int reward)
        {
            foreach (Dictionary<string, string> row in ItemsRows("Reward", "rewardID", reward))
            {
                GiveItem(s, a, ItemsInt(row, "ItemID"), ItemsInt(row, "num"));
            }
        }

        /// <summary>Takes from the bag (6202 op 3 fewer, 4 gone).</summary>
        void TakeItem(Session s, Account a, int item, int num)
        {
            ITEM_DATA_PROTO cell = a.Items[item];
            cell.item_num -= num;
            bool gone = cell.item_num <= 0;
            if (gone)
            {
                a.Items.Remove(item);
            }
            Send(s, 6202, new LOGIC_SC_UPDATE_ITEM_PROTO { item_id = item, op_type = gone ? 4 : 3, op_num = num, update_time = cell.update_time });
        }

        static int ItemsInt(Dictionary<string, string> row, string column)
        {
            string cell;
            int value;
            return row != null && row.TryGetValue(column, out cell) && int.TryParse(cell, out value) ? value : 0;
        }

        Dictionary<string, string> ItemsRow(string table, int id)
        {
            return ItemsTable(table).Find(r => ItemsInt(r, "id") == id);
        }

        List<Dictionary<string, string>> ItemsRows(string table, string column, int value)
        {
            return ItemsTable(table).FindAll(r => ItemsInt(r, column) == value);
        }

        /// <summary>The game's table Game/Resources/Table/NAME.csv (header row, type row, '#' lines skipped), read once.</summary>
        List<Dictionary<string, string>> ItemsTable(string name)
        {
            List<Dictionary<string, string>> rows;
            if (itemsTables.TryGetValue(name, out rows))
            {
                return rows;
            }
            rows = new List<Dictionary<string, string>>();
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Game", "Resources")))
            {
                dir = dir.Parent;
            }
            string file = dir == null ? null : Path.Combine(dir.FullName, "Game", "Resources", "Table", name + ".csv");
            if (file != null && File.Exists(file))
            {
                string[] header = null;
                bool types = false;
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.StartsWith("#") || line.Trim() == "")
                    {
                        continue;
                    }
                    string[] cells = line.Split(',');
                    if (header == null)
                    {
                        header = cells;
                    }
                    else if (!types)
                    {
                        types = true;
                    }
                    else
                    {
                        Dictionary<string, string> row = new Dictionary<string, string>();
                        for (int i = 0; i < header.Length && i < cells.Length; i++)
                        {
                            row[header[i].Trim()] = cells[i].Trim();
                        }
                        rows.Add(row);
                    }
                }
            }
            itemsTables[name] = rows;
            return rows;
        }
    }
}
