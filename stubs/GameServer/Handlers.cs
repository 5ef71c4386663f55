// Stand-in for the game server's message handling: each request's reply (notes/protocol.md §3.3), computed from the request and the state.
using System;
using System.Collections.Generic;
using WelvoVo;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>World and private chat lines, oldest first.</summary>
        public readonly List<CHAT_INFO_PROTO> Chat = new List<CHAT_INFO_PROTO>();
        public readonly List<int> Lines = new List<int> { 1, 2, 3 };
        public int LineCapacity = 50;
        public int StartMoney = 1000;
        public int SeasonNum = 1;

        void Handle(Session s, ushort id, byte[] body)
        {
            Log("#" + s.Id + " <- " + id + " (" + body.Length + " bytes)");
            Account a = s.Account;
            switch (id)
            {
                case 1105: // version
                    Send(s, 1106, new LOGIN_SC_GET_CLIENT_VERSION_PROTO { version = Version });
                    break;
                case 1102: // notice
                    Send(s, 1103, new LOGIN_SC_GET_GAME_NOTICE_PROTO { notice = Notice });
                    break;
                case 1005: // sign-in through the SDK
                    SignIn(s, Proto.From<LOGIN_CS_LOGIN_VERIFY_PROTO>(body).open_id);
                    break;
                case 1003: // create the role
                    CreateRole(s, Proto.From<LOGIN_CS_CREATE_PLAYER_PROTO>(body));
                    break;
                case 1100: // heartbeat
                    if (a != null)
                    {
                        a.Heartbeats++;
                    }
                    Send(s, 1101, new LOGIN_SC_HEART_BEAT_RETURN_PROTO());
                    break;
                case 1006: // logout: no reply
                    HallLeave(s);
                    s.Account = null;
                    break;
                case 5000: // enter the hall
                    if (a != null)
                    {
                        EnterHall(s, a);
                    }
                    break;
                case 5300: // settings
                    if (a != null)
                    {
                        a.Setting = Proto.From<LOGIC_CS_UPDATE_SETTING_PROTO>(body).setData;
                    }
                    break;
                case 5306: // hall lines
                    if (a != null)
                    {
                        Send(s, 5307, LineList(a));
                    }
                    break;
                case 5502: // relation list
                    if (a != null)
                    {
                        int type = Proto.From<LOGIC_CS_GET_RELATION_DATA_PROTO>(body).data_type;
                        Send(s, 5505, RelationData(a, type));
                    }
                    break;
                case 5508: // friends' online state
                    if (a != null)
                    {
                        Send(s, 5509, FriendsFresh(a));
                    }
                    break;
                case 5603: // chat so far
                    if (a != null)
                    {
                        LOGIC_SC_GET_CHAT_MSG_PROTO chat = new LOGIC_SC_GET_CHAT_MSG_PROTO();
                        chat.chat_info.AddRange(Chat.FindAll(c => Hears(a, c)));
                        Send(s, 5602, chat);
                    }
                    break;
                case 5702: // achievements
                    if (a != null)
                    {
                        Send(s, 5705, AchieveData(a));
                    }
                    break;
                case 6000: // DS counts
                    if (a != null)
                    {
                        LOGIC_SC_GET_DS_DATA_RET_PROTO ds = new LOGIC_SC_GET_DS_DATA_RET_PROTO
                        {
                            relation_ds_times = a.DsRelationTimes,
                            fight_ds_times = a.DsFightTimes,
                            cur_neg_power = a.NegPower,
                        };
                        ds.has_ds_friends.AddRange(a.DsFriends);
                        Send(s, 6003, ds);
                    }
                    break;
                case 6102: // season data of a player
                    if (a != null)
                    {
                        LOGIC_CS_GET_SEAZON_DATA_PROTO req = Proto.From<LOGIC_CS_GET_SEAZON_DATA_PROTO>(body);
                        Account target = FindByDbid(req.target_id) ?? a;
                        Send(s, 6103, SeasonData(target, req.battle_type));
                    }
                    break;
                case 6404: // own faces
                    if (a != null)
                    {
                        LOGIC_SC_GET_OWN_FACE_RET_PROTO faces = new LOGIC_SC_GET_OWN_FACE_RET_PROTO();
                        faces.look_list.AddRange(a.Looks);
                        faces.act_list.AddRange(a.Acts);
                        faces.face_cfg.AddRange(a.FaceCfg);
                        Send(s, 6405, faces);
                    }
                    break;
                default:
                    if (HandleHall(s, id, body) || HandleTeam(s, id, body) || HandleFight(s, id, body) || HandleItems(s, id, body) || HandleSocial(s, id, body))
                    {
                        break;
                    }
                    Log("#" + s.Id + " <- " + id + " has no reply here");
                    break;
            }
        }

        void SignIn(Session s, string openId)
        {
            Account a;
            if (!Accounts.TryGetValue(openId, out a))
            {
                a = NewAccount(openId);
            }
            // The same account signed in elsewhere: that connection is kicked.
            Session old = SessionOf(a);
            if (old != null && old != s)
            {
                Send(old, 1104, new LOGIN_SC_TICKOUT_PROTO());
                old.Account = null;
            }
            s.Account = a;
            Send(s, 1001, new LOGIN_SC_SIGN_IN_PROTO
            {
                result = 1,
                dbid = a.Dbid.ToString(),
                userid = a.OpenId,
                ser_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(),
                serverid = ServerId,
                servername = ServerName,
                createTick = a.CreateTick,
                rolecnt = a.HasRole ? 1 : 0,
                fightid = a.FightId,
                setting = a.Setting,
            });
        }

        void CreateRole(Session s, LOGIN_CS_CREATE_PLAYER_PROTO req)
        {
            Account a = s.Account;
            string name = (req.name ?? "").Trim();
            int result = 0;
            if (a == null || a.HasRole)
            {
                result = 3;
            }
            else if (name == "")
            {
                result = 1;
            }
            else
            {
                foreach (Account other in Accounts.Values)
                {
                    if (other.Name == name)
                    {
                        result = 2;
                    }
                }
            }
            if (result == 0)
            {
                a.Name = name;
                a.Model = req.modelID;
                a.Skin = req.skinID;
                a.Level = 1;
                a.Money = StartMoney;
                a.Seasons[1] = new SEAZON_DATA_PROTO { seazon_num = SeasonNum, grade = 1 };
                a.Seasons[2] = new SEAZON_DATA_PROTO { seazon_num = SeasonNum, grade = 1 };
            }
            Send(s, 1004, new LOGIN_SC_CREATE_PLAYER_PROTO { result = result });
        }

        void EnterHall(Session s, Account a)
        {
            if (s.EntityId == 0)
            {
                s.EntityId = nextEntity++;
            }
            Send(s, 5302, new LOGIC_SC_PROP_UPDATE_PROTO
            {
                money = a.Money,
                xp = a.Xp,
                level = a.Level,
                skin = a.Skin,
                name = a.Name,
            });
            HallEnter(s, a);
            Send(s, 5101, new LOGIC_SC_ENTITY_ENTER_PROTO
            {
                isMe = true,
                entityID = s.EntityId,
                mapID = a.Line,
                x = a.HallX,
                y = a.HallY,
                type = (int)EntityType.HERO,
                modelID = a.Model,
                skinID = a.Skin,
                level = a.Level,
                name = a.Name,
                speed = HallSpeed,
                player_id = a.Dbid,
            });
            LOGIC_SC_GET_ALL_ITEM_RET_PROTO items = new LOGIC_SC_GET_ALL_ITEM_RET_PROTO();
            items.item_list.AddRange(a.Items.Values);
            Send(s, 6201, items);
            Send(s, 5402, new LOGIC_SC_SIGN_UPDATE_PROTO { signDays = a.SignDays, hasSign = a.SignedToday ? 1 : 0 });
            Send(s, 5003, new LOGIC_SC_TALENT_UPDATE_PROTO { mainTalent = a.MainTalent, subTalent1 = a.SubTalent1, subTalent2 = a.SubTalent2 });
        }

        LOGIC_SC_GET_LINE_LIST_RET_PROTO LineList(Account a)
        {
            LOGIC_SC_GET_LINE_LIST_RET_PROTO ret = new LOGIC_SC_GET_LINE_LIST_RET_PROTO { my_line_id = a.Line };
            foreach (int line in Lines)
            {
                int online = Sessions.FindAll(x => x.Account != null && x.Account.Line == line).Count;
                int state = online >= LineCapacity ? 3 : online * 2 >= LineCapacity ? 2 : 1;
                ret.line_list.Add(new LINE_LIST_PROTO { line_num = line, line_state = state });
            }
            return ret;
        }

        LOGIC_SC_GET_RELATION_DATA_RET_PROTO RelationData(Account a, int type)
        {
            LOGIC_SC_GET_RELATION_DATA_RET_PROTO ret = new LOGIC_SC_GET_RELATION_DATA_RET_PROTO { data_type = type };
            List<long> ids = type == 1 ? a.Friends : type == 2 ? a.Applies : type == 3 ? a.Black : new List<long>();
            foreach (long id in ids)
            {
                Account p = FindByDbid(id);
                if (p != null)
                {
                    ret.player_info.Add(PlayerInfo(p));
                }
            }
            return ret;
        }

        PLAYER_INFO_PROTO PlayerInfo(Account p)
        {
            SEAZON_DATA_PROTO rank;
            p.Seasons.TryGetValue(1, out rank);
            return new PLAYER_INFO_PROTO
            {
                player_id = p.Dbid,
                name = p.Name,
                negative_energy = p.NegPower,
                level = p.Level,
                model_id = p.Model,
                single_grade = rank != null ? rank.grade : 0,
                single_star_num = rank != null ? rank.star : 0,
                desc = p.Desc,
            };
        }

        LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO FriendsFresh(Account a)
        {
            LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO ret = new LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO();
            foreach (long id in a.Friends)
            {
                Account p = FindByDbid(id);
                if (p == null)
                {
                    continue;
                }
                PLAYER_INFO_PROTO info = PlayerInfo(p);
                ret.play_list.Add(new RELATION_FRESH_DATA_PROTO
                {
                    player_id = p.Dbid,
                    is_online = SessionOf(p) != null ? 0 : -1,
                    in_fight = p.FightId != 0 ? 1 : 0,
                    model_id = p.Model,
                    single_grade = info.single_grade,
                    single_star_num = info.single_star_num,
                    desc = p.Desc,
                    has_flag_box = p.BoxNum > 0 ? 1 : 0,
                });
            }
            return ret;
        }

        LOGIC_SC_ACHIEVE_DTA_PROTO AchieveData(Account a)
        {
            int rank = 1;
            foreach (Account other in Accounts.Values)
            {
                if (other.AchieveScore > a.AchieveScore)
                {
                    rank++;
                }
            }
            LOGIC_SC_ACHIEVE_DTA_PROTO ret = new LOGIC_SC_ACHIEVE_DTA_PROTO
            {
                achieve_grade = a.AchieveGrade,
                achieve_sore = a.AchieveScore,
                reward_grade = a.RewardGrade,
                rank = rank,
            };
            ret.achieve_info.AddRange(a.Achievements);
            return ret;
        }

        LOGIC_SC_GET_SEAZON_DATA_RET_PROTO SeasonData(Account p, int battleType)
        {
            LOGIC_SC_GET_SEAZON_DATA_RET_PROTO ret = new LOGIC_SC_GET_SEAZON_DATA_RET_PROTO
            {
                player_name = p.Name,
                target_id = p.Dbid,
                battle_type = battleType,
                level = p.Level,
                model_id = p.Model,
                desc = p.Desc,
            };
            SEAZON_DATA_PROTO season;
            if (p.Seasons.TryGetValue(battleType, out season))
            {
                ret.seazon_data.Add(season);
            }
            ret.act_list.AddRange(p.Acts);
            return ret;
        }
    }
}
