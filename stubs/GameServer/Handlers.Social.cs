// Stand-in for the game server's replies for friends, chat, pranks (DS), achievements, flags and the player profile.
using System;
using System.Collections.Generic;
using WelvoVo;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Flag card ids (table flag) dealt three at a time.</summary>
        public readonly List<int> FlagCards = new List<int> { 1, 2, 3, 4, 5 };
        public int FlagTimesPerDay = 3;
        /// <summary>Negative energy one exchange costs (player_ds.cost_neg) and what it gives: reward item 1 (coins) x DsRewardNum.</summary>
        public int DsCost = 100;
        public int DsRewardNum = 100;
        public int DsPower = 20;
        public int GiftPower = 20;

        bool HandleSocial(Session s, ushort id, byte[] body)
        {
            Account a = s.Account;
            if (a == null)
            {
                return id >= 5500 && id < 6200 || id == 5004;
            }
            switch (id)
            {
                case 5004: // status line
                    a.Desc = Proto.From<LOGIC_CS_SET_DESC_PROTO>(body).desc ?? "";
                    return true;
                case 5500: // apply to be friends, by name or id
                    ApplyFriend(s, a, Proto.From<LOGIC_CS_APPLY_FRIEND_PROTO>(body).name_or_id);
                    return true;
                case 5501:
                    DealRelation(s, a, Proto.From<LOGIC_CS_DEAL_RELATION_PROTO>(body));
                    return true;
                case 5510: // players on the same line
                    {
                        LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO ret = new LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO();
                        foreach (Session other in Sessions)
                        {
                            Account p = other.Account;
                            if (p != null && p != a && p.HasRole && p.Line == a.Line && !a.Friends.Contains(p.Dbid) && !a.Black.Contains(p.Dbid))
                            {
                                ret.player_list.Add(CanTeamPlayer(p));
                            }
                        }
                        Send(s, 5511, ret);
                    }
                    return true;
                case 5512: // recent match-mates
                    {
                        LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO ret = new LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO();
                        foreach (long mate in a.RecentMates)
                        {
                            Account p = FindByDbid(mate);
                            if (p != null)
                            {
                                ret.player_list.Add(CanTeamPlayer(p));
                            }
                        }
                        Send(s, 5513, ret);
                    }
                    return true;
                case 5600:
                    SendChat(s, a, Proto.From<LOGIC_CS_SEND_CHAT_MSG_PROTO>(body));
                    return true;
                case 5601: // private chat read: no reply
                    return true;
                case 5700: // claim an achievement
                    {
                        int achieveId = Proto.From<LOGIC_CS_GET_ACHIEVE_RWD_PROTO>(body).achieve_id;
                        ACHIEVE_INFO_PROTO info = a.Achievements.Find(x => x.achieve_id == achieveId);
                        bool ok = info != null && info.is_done == 1 && info.is_rwd == 0;
                        if (ok)
                        {
                            info.is_rwd = 1;
                            foreach (string reward in ItemsRow("achieve", achieveId)["reward"].Split(';'))
                            {
                                GiveReward(s, a, int.Parse(reward));
                            }
                        }
                        Send(s, 5703, new LOGIC_SC_RES_ACHIEVE_RWD_PROTO { achieve_id = achieveId, result = ok ? 1 : 0, achieve_info = info ?? new ACHIEVE_INFO_PROTO { achieve_id = achieveId } });
                    }
                    return true;
                case 5701: // claim an achievement grade's reward, grades in order
                    {
                        int grade = Proto.From<LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO>(body).grade;
                        bool ok = grade == a.RewardGrade && grade <= a.AchieveGrade;
                        if (ok)
                        {
                            a.RewardGrade++;
                            GiveReward(s, a, ItemsInt(ItemsRow("achieverank", grade), "reward"));
                        }
                        Send(s, 5704, new LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO { grade = grade, result = ok ? 1 : 0 });
                        Send(s, 5705, AchieveData(a));
                    }
                    return true;
                case 5900: // own flag
                    // The next cards come while a finished flag awaits its claim too: the page deals them after the claim without asking again.
                    if (a.InFlag != 1 && a.FlagChoices.Count == 0 && a.FlagTimes > 0 && FlagCards.Count > 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            a.FlagChoices.Add(FlagCards[(a.FlagDeals * 3 + i) % FlagCards.Count]);
                        }
                        a.FlagDeals++;
                    }
                    Send(s, 5904, FlagData(a));
                    return true;
                case 5901: // raise the chosen card (1-3)
                    {
                        int index = Proto.From<LOGIC_CS_CHOOSE_FLAG_PROTO>(body).index;
                        if (a.InFlag == 0 && a.FlagTimes > 0 && index >= 1 && index <= a.FlagChoices.Count)
                        {
                            a.FlagTask = a.FlagChoices[index - 1];
                            a.FlagChoices.Clear();
                            a.FlagTimes--;
                            a.FlagProgress = 0;
                            a.InFlag = 1;
                            Send(s, 5905, new LOGIC_SC_CHOOSE_FLAG_RET_PROTO { index = index });
                        }
                    }
                    return true;
                case 5902: // give power to a box
                    InjectPower(s, a, Proto.From<LOGIC_CS_INJECT_POWER_PROTO>(body).player_id);
                    return true;
                case 5903: // a player's box
                    {
                        Account p = FindByDbid(Proto.From<LOGIC_CS_GET_FLAG_BOX_PROTO>(body).player_id);
                        if (p != null)
                        {
                            Send(s, 5907, new LOGIC_SC_GET_FLAG_BOX_RET_PROTO { cur_box_id = 1, cur_box_power = p.BoxPower, box_num = p.BoxNum, player_id = p.Dbid });
                        }
                    }
                    return true;
                case 5911: // the finished flag's box
                    if (a.InFlag == 2)
                    {
                        LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO ret = new LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO();
                        ret.reward.Add(Grant(a, 1, a.FlagResult == 1 ? 200 : 50));
                        if (a.FlagResult == 1)
                        {
                            a.BoxNum++;
                        }
                        a.InFlag = 0;
                        a.FlagTask = 0;
                        Send(s, 5913, ret);
                        ItemsProps(s, a);
                    }
                    return true;
                case 5914: // who gave power to a box
                    {
                        Account p = FindByDbid(Proto.From<LOGIC_CS_GET_INJECT_RECORD_PROTO>(body).tar_player_id);
                        LOGIC_SC_GET_INJECT_RECORD_RET_PROTO ret = new LOGIC_SC_GET_INJECT_RECORD_RET_PROTO();
                        if (p != null)
                        {
                            ret.record_list.AddRange(p.InjectRecords);
                        }
                        Send(s, 5915, ret);
                    }
                    return true;
                case 5916: // invite friends to open one's box
                    foreach (string part in (Proto.From<LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO>(body).friend_list ?? "").Split(';'))
                    {
                        long friendId;
                        Account p = long.TryParse(part, out friendId) && a.Friends.Contains(friendId) ? FindByDbid(friendId) : null;
                        Session ps = p != null ? SessionOf(p) : null;
                        if (ps != null)
                        {
                            Send(ps, 5917, new LOGIC_SC_REC_BOX_INVITE_PROTO { invite_player_id = a.Dbid });
                        }
                    }
                    return true;
                case 6001: // prank a friend
                    {
                        LOGIC_CS_DS_PLAYER_PROTO req = Proto.From<LOGIC_CS_DS_PLAYER_PROTO>(body);
                        Account p = FindByDbid(req.tar_player_id);
                        if (req.ds_scene == 1 && p != null && a.Friends.Contains(p.Dbid) && a.DsRelationTimes > 0 && !a.DsFriends.Contains(p.Dbid))
                        {
                            a.DsRelationTimes--;
                            a.DsFriends.Add(p.Dbid);
                            int type = req.ds_type >= 1 && req.ds_type <= 3 ? req.ds_type : a.DsFriends.Count % 3 + 1;
                            a.NegPower += DsPower;
                            Send(s, 6004, new LOGIC_SC_DS_PLAYER_RET_PROTO { tar_player_id = p.Dbid, ds_scene = 1, ds_type = type, cur_neg_power = a.NegPower });
                            Session ps = SessionOf(p);
                            if (ps != null)
                            {
                                Send(ps, 6005, new LOGIC_SC_REC_DS_PROTO { ds_player_id = a.Dbid, ds_scene = 1, ds_type = type });
                            }
                        }
                    }
                    return true;
                case 6002: // exchange negative energy
                    if (a.NegPower >= DsCost)
                    {
                        a.NegPower -= DsCost;
                        LOGIC_SC_PICK_DS_REWARD_RET_PROTO ret = new LOGIC_SC_PICK_DS_REWARD_RET_PROTO { cur_neg_power = a.NegPower };
                        ret.reward.Add(Grant(a, 1, DsRewardNum));
                        Send(s, 6006, ret);
                        ItemsProps(s, a);
                    }
                    return true;
                case 6104: // honours
                    {
                        Account p = FindByDbid(Proto.From<LOGIC_CS_GET_SEAZON_HONOR_PROTO>(body).target_id) ?? a;
                        LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO ret = new LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO();
                        foreach (KeyValuePair<int, int> h in p.Honors)
                        {
                            ret.honor_data.Add(new SEAZON_HONOR_PROTO { honor_id = h.Key, num = h.Value });
                        }
                        Send(s, 6105, ret);
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>A fight's end counts for a player in it: toward today's tasks (5804 for each one done), the achievements, which count wins, and the flag task in hand.</summary>
        void CountFight(FightRoom room, Fighter f)
        {
            Account a = f.Account;
            bool won = f.Camp == Ranked(room)[0].Camp;
            DealTasks(a);
            foreach (TASK_DATA_PROTO task in a.Tasks)
            {
                Dictionary<string, string> row = ItemsRow("task", task.task_id);
                if (task.state == 0 && (task.cur_num += Counted(ItemsInt(row, "type"), f, won)) >= ItemsInt(row, "targetNum"))
                {
                    task.state = 1;
                    Send(f.Session, 5804, new LOGIC_SC_NOTIFY_HAS_REWARD_PROTO());
                }
            }
            foreach (Dictionary<string, string> row in ItemsTable("achieve"))
            {
                ACHIEVE_INFO_PROTO info = Achievement(a, ItemsInt(row, "id"));
                if (won && info.is_done == 0 && ++info.degree_cnt >= ItemsInt(row, "condition_type"))
                {
                    AchieveDone(a, info.achieve_id);
                }
            }
            if (a.InFlag == 1)
            {
                Dictionary<string, string> flag = ItemsRow("flag", a.FlagTask);
                int type = ItemsInt(flag, "type");
                // Wins count in a row; points count in one fight.
                a.FlagProgress = type == 1 && !won ? 0 : type == 3 ? Math.Max(a.FlagProgress, f.Points) : a.FlagProgress + Counted(type, f, won);
                if (a.FlagProgress >= ItemsInt(flag, "targetNum"))
                {
                    a.InFlag = 2;
                    a.FlagResult = 1;
                }
            }
        }

        /// <summary>The rewards waiting to be claimed, told again as the player enters a hall, whose red dots start afresh: a task done (5804), an achievement or grade reached (5705).</summary>
        void RewardNews(Session s, Account a)
        {
            if (a.Tasks.Exists(t => t.state == 1))
            {
                Send(s, 5804, new LOGIC_SC_NOTIFY_HAS_REWARD_PROTO());
            }
            if (a.Achievements.Exists(x => x.is_done == 1 && x.is_rwd == 0) || a.AchieveGrade >= a.RewardGrade)
            {
                Send(s, 5705, AchieveData(a));
            }
        }

        /// <summary>What a fight counts toward a task or flag of the type: 1 a win, 2 kills, 3 points, 4 the fight itself, 5 a taunt.</summary>
        static int Counted(int type, Fighter f, bool won)
        {
            int[] counts = { 0, won ? 1 : 0, f.Kills, f.Points, 1, f.Taunt != 0 ? 1 : 0 };
            return type > 0 && type < counts.Length ? counts[type] : 0;
        }

        static ACHIEVE_INFO_PROTO Achievement(Account a, int achieveId)
        {
            ACHIEVE_INFO_PROTO info = a.Achievements.Find(x => x.achieve_id == achieveId);
            if (info == null)
            {
                info = new ACHIEVE_INFO_PROTO { achieve_id = achieveId };
                a.Achievements.Add(info);
            }
            return info;
        }

        /// <summary>An achievement becomes done: its score raises the account's, whose grade follows table achieverank; the player online gets the data again (5705).</summary>
        void AchieveDone(Account a, int achieveId)
        {
            Achievement(a, achieveId).is_done = 1;
            a.AchieveScore += ItemsInt(ItemsRow("achieve", achieveId), "score");
            a.AchieveGrade = ItemsInt(ItemsTable("achieverank").FindLast(r => ItemsInt(r, "sore") <= a.AchieveScore), "id");
            Session s = SessionOf(a);
            if (s != null)
            {
                Send(s, 5705, AchieveData(a));
            }
        }

        Account FindByNameOrId(string nameOrId)
        {
            nameOrId = (nameOrId ?? "").Trim();
            long dbid;
            Account byId = long.TryParse(nameOrId, out dbid) ? FindByDbid(dbid) : null;
            if (byId != null)
            {
                return byId;
            }
            foreach (Account p in Accounts.Values)
            {
                if (p.HasRole && p.Name == nameOrId)
                {
                    return p;
                }
            }
            return null;
        }

        void Tip(Session s, string text)
        {
            Send(s, 5303, new LOGIC_SC_SEND_CLIENT_TEXT_PROTO { servieNoticeType = 1, servieNoticeMsg = text });
        }

        void ApplyFriend(Session s, Account a, string nameOrId)
        {
            Account p = FindByNameOrId(nameOrId);
            if (p == null || p == a || !p.HasRole)
            {
                Tip(s, "查无此人");
                return;
            }
            if (a.Friends.Contains(p.Dbid))
            {
                Tip(s, "已经是好友");
                return;
            }
            // An applicant on the other's black list is dropped without a word.
            if (p.Black.Contains(a.Dbid) || p.Applies.Contains(a.Dbid))
            {
                return;
            }
            p.Applies.Add(a.Dbid);
            Session ps = SessionOf(p);
            if (ps != null)
            {
                Send(ps, 5503, new LOGIC_SC_NEW_APPLY_PROTO { player_info = PlayerInfo(a) });
            }
        }

        void DealRelation(Session s, Account a, LOGIC_CS_DEAL_RELATION_PROTO req)
        {
            Account p = FindByDbid(req.player_id);
            if (p == null)
            {
                return;
            }
            Session ps = SessionOf(p);
            switch (req.deal_type)
            {
                case 1: // agree
                    if (!a.Applies.Remove(p.Dbid))
                    {
                        return;
                    }
                    if (!a.Friends.Contains(p.Dbid))
                    {
                        a.Friends.Add(p.Dbid);
                        p.Friends.Add(a.Dbid);
                        p.Applies.Remove(a.Dbid);
                        // Both sides learn the new friend by 5504; the applicant's reply is the one the protocol names.
                        Send(s, 5504, new LOGIC_SC_APPLY_FRIEND_RET_PROTO { player_info = PlayerInfo(p) });
                        if (ps != null)
                        {
                            Send(ps, 5504, new LOGIC_SC_APPLY_FRIEND_RET_PROTO { player_info = PlayerInfo(a) });
                        }
                    }
                    Send(s, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 1, player_id = p.Dbid });
                    break;
                case 2: // refuse
                    a.Applies.Remove(p.Dbid);
                    Send(s, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 2, player_id = p.Dbid });
                    break;
                case 3: // shield: no longer friends
                    if (p == a || a.Black.Contains(p.Dbid))
                    {
                        return;
                    }
                    if (Unfriend(a, p))
                    {
                        Send(s, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 5, player_id = p.Dbid });
                        if (ps != null)
                        {
                            Send(ps, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 5, player_id = a.Dbid });
                        }
                    }
                    a.Applies.Remove(p.Dbid);
                    a.Black.Add(p.Dbid);
                    Send(s, 5507, new LOGIC_SC_ADD_BLACK_RET_PROTO { player_info = PlayerInfo(p) });
                    break;
                case 4: // unshield
                    a.Black.Remove(p.Dbid);
                    Send(s, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 4, player_id = p.Dbid });
                    break;
                case 5: // delete a friend, on both sides
                    if (Unfriend(a, p))
                    {
                        Send(s, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 5, player_id = p.Dbid });
                        if (ps != null)
                        {
                            Send(ps, 5506, new LOGIC_SC_DEAL_RELATION_RET_PROTO { deal_type = 5, player_id = a.Dbid });
                        }
                    }
                    break;
            }
        }

        static bool Unfriend(Account a, Account p)
        {
            bool was = a.Friends.Remove(p.Dbid);
            p.Friends.Remove(a.Dbid);
            return was;
        }

        static CAN_TEAM_PLAYER_PROTO CanTeamPlayer(Account p)
        {
            return new CAN_TEAM_PLAYER_PROTO { player_id = p.Dbid, player_name = p.Name, level = p.Level, desc = p.Desc };
        }

        void SendChat(Session s, Account a, LOGIC_CS_SEND_CHAT_MSG_PROTO req)
        {
            CHAT_INFO_PROTO line = new CHAT_INFO_PROTO
            {
                chat_type = req.chat_type,
                chat_contex = req.chat_contex ?? "",
                player_id = a.Dbid,
                target_id = req.target_id,
                name = a.Name,
                level = a.Level,
                chat_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                entityID = (int)s.EntityId,
            };
            LOGIC_SC_GET_CHAT_MSG_PROTO msg = new LOGIC_SC_GET_CHAT_MSG_PROTO();
            msg.chat_info.Add(line);
            // Private (the hall's handlers keep the channels): to a friend who has not shielded the sender; the sender sees it come back.
            Account p = FindByDbid(req.target_id);
            if (p == null || !a.Friends.Contains(p.Dbid) || p.Black.Contains(a.Dbid))
            {
                return;
            }
            Chat.Add(line);
            Send(s, 5602, msg);
            Session ps = SessionOf(p);
            if (ps != null)
            {
                Send(ps, 5602, msg);
            }
        }

        LOGIC_SC_GET_FLAG_DATA_RET_PROTO FlagData(Account a)
        {
            LOGIC_SC_GET_FLAG_DATA_RET_PROTO ret = new LOGIC_SC_GET_FLAG_DATA_RET_PROTO
            {
                is_in_flag = a.InFlag,
                flag_times = a.FlagTimes,
                power_times = a.PowerTimes,
                task = new TASK_DATA_PROTO { task_id = a.FlagTask, cur_num = a.FlagProgress, state = a.InFlag },
                flag_result = a.FlagResult,
            };
            ret.choose_list.AddRange(a.FlagChoices);
            return ret;
        }

        void InjectPower(Session s, Account a, long targetId)
        {
            Account p = FindByDbid(targetId);
            if (p == null || p.BoxNum <= 0 || a.PowerTimes <= 0 || (p != a && !a.Friends.Contains(p.Dbid)))
            {
                return;
            }
            a.PowerTimes--;
            // Every fifth gift strikes for double.
            bool crit = p.InjectRecords.Count % 5 == 4;
            int power = crit ? GiftPower * 2 : GiftPower;
            p.BoxPower += power;
            p.InjectRecords.Add(new INJECT_RECORD_PROTO { name = a.Name, inject_num = power, inject_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            Send(s, 5906, new LOGIC_SC_INJECT_POWER_RET_PROTO { is_crit = crit ? 1 : 0, cur_box_power = p.BoxPower, is_my_box = p == a ? 1 : 0 });
            if (p.BoxPower >= 100)
            {
                // A full box opens for its owner.
                p.BoxPower -= 100;
                p.BoxNum--;
                LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO open = new LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO();
                open.reward.Add(Grant(p, 1, 300));
                Session ps = SessionOf(p);
                if (ps != null)
                {
                    Send(ps, 5913, open);
                    ItemsProps(ps, p);
                }
            }
        }

        /// <summary>Puts num of item id (RewardItem) in the bag; coins (1) go to the money (the caller sends the new money, 5302).</summary>
        static REWARD_INFO_PROTO Grant(Account a, int itemId, int num)
        {
            if (itemId == 1)
            {
                a.Money += num;
            }
            else
            {
                ITEM_DATA_PROTO item;
                if (!a.Items.TryGetValue(itemId, out item))
                {
                    item = new ITEM_DATA_PROTO { item_id = itemId };
                    a.Items[itemId] = item;
                }
                item.item_num += num;
            }
            return new REWARD_INFO_PROTO { id = itemId, num = num };
        }
    }
}
