// Stand-in for the game server's replies for the hall: moves, lines, world chat, server texts, music (notes/protocol.md §3, 5100-5199, 5300-5399, 5600-5699, 6500-6599 hall part).
using System;
using System.Collections.Generic;
using WelvoVo;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>The sessions whose hero stands in the hall (on their account's line).</summary>
        readonly List<Session> hall = new List<Session>();
        /// <summary>The line each near-chat line was said on.</summary>
        readonly Dictionary<CHAT_INFO_PROTO, int> nearLines = new Dictionary<CHAT_INFO_PROTO, int>();
        /// <summary>A hero's walking speed in the hall, x1000 (5101 speed).</summary>
        public int HallSpeed = 5000;

        bool HandleHall(Session s, ushort id, byte[] body)
        {
            Account a = s.Account;
            switch (id)
            {
                case 5100: // a move in the hall (hundredths of a unit): the others on the line see it
                    if (a != null && hall.Contains(s))
                    {
                        LOGIC_CS_MOVE2_PROTO move = Proto.From<LOGIC_CS_MOVE2_PROTO>(body);
                        a.HallX = move.x / 20; // the hall grid's cells are 0.2 units
                        a.HallY = move.y / 20;
                        foreach (Session o in HallMates(s))
                        {
                            Send(o, 5103, new LOGIC_SC_MOVE2_PROTO
                            {
                                entityID = s.EntityId,
                                x = move.x,
                                y = move.y,
                                nextX = move.nextX,
                                nextY = move.nextY,
                                dir = move.dir,
                                speed = move.speed,
                                dirX = move.dirX,
                                dirY = move.dirY,
                            });
                        }
                    }
                    return true;
                case 5308: // change line: a full one is refused with its server text
                    if (a != null)
                    {
                        int line = Proto.From<LOGIC_CS_CHANGE_LIST_PROTO>(body).line_num;
                        if (!Lines.Contains(line) || Sessions.FindAll(x => x.Account != null && x.Account.Line == line).Count >= LineCapacity)
                        {
                            Send(s, 5303, new LOGIC_SC_SEND_CLIENT_TEXT_PROTO { sysId = 1, textId = 2 });
                        }
                        else if (line != a.Line)
                        {
                            HallLeave(s);
                            a.Line = line;
                        }
                    }
                    return true;
                case 5600: // chat: to everyone on the channel; private chat (type 1) is Handlers.Social.cs's
                    if (a != null)
                    {
                        LOGIC_CS_SEND_CHAT_MSG_PROTO chat = Proto.From<LOGIC_CS_SEND_CHAT_MSG_PROTO>(body);
                        if (chat.chat_type < 2)
                        {
                            return HandleSocial(s, id, body);
                        }
                        SendChat(s, chat);
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The other sessions in the hall on the same line.</summary>
        List<Session> HallMates(Session s)
        {
            return hall.FindAll(o => o != s && !o.Closed && o.Account != null && o.Account.Line == s.Account.Line);
        }

        LOGIC_SC_ENTITY_ENTER_PROTO HeroEnter(Session s)
        {
            Account a = s.Account;
            return new LOGIC_SC_ENTITY_ENTER_PROTO
            {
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
                fightFlag = a.FightId != 0 ? 1 : 0,
                player_id = a.Dbid,
            };
        }

        /// <summary>The hero enters the hall (5000): it sees the others on its line, they see it; then the account's music and the rewards waiting.</summary>
        void HallEnter(Session s, Account a)
        {
            List<Session> mates = HallMates(s);
            foreach (Session o in mates)
            {
                Send(s, 5101, HeroEnter(o));
            }
            if (!hall.Contains(s))
            {
                hall.Add(s);
                foreach (Session o in mates)
                {
                    Send(o, 5101, HeroEnter(s));
                }
            }
            HallMusic(a);
            RewardNews(s, a);
        }

        /// <summary>The account's chosen music to its player (6506); none when it chose none.</summary>
        public void HallMusic(Account a)
        {
            Session s = SessionOf(a);
            if (s != null && a.CurBgm != 0)
            {
                Send(s, 6506, new LOGIC_SC_REC_BGM_PROTO { bgm_id = a.CurBgm });
            }
        }

        /// <summary>The hero leaves the hall (another line, logout, disconnect): the others on its line see it go.</summary>
        void HallLeave(Session s)
        {
            if (hall.Remove(s) && s.Account != null)
            {
                foreach (Session o in HallMates(s))
                {
                    Send(o, 5102, new LOGIC_SC_ENTITY_EXIT_PROTO { entityID = s.EntityId });
                }
            }
        }

        /// <summary>The hero's look changed (model, fight flag): the others on its line see the change (5104).</summary>
        public void HallPropUpdate(Account a)
        {
            Session s = SessionOf(a);
            if (s == null || !hall.Contains(s))
            {
                return;
            }
            foreach (Session o in HallMates(s))
            {
                Send(o, 5104, new LOGIC_SC_ENTITY_PROP_UPDATE_PROTO { entityID = s.EntityId, fightFlag = a.FightId != 0 ? 1 : 0, modelID = a.Model, buff = "" });
            }
        }

        /// <summary>A server text to everyone signed in (5303): type 1 normal tip, 2 bloom, 3 rolling line.</summary>
        public void Announce(int type, string text)
        {
            foreach (Session o in Sessions.FindAll(x => x.Account != null))
            {
                Send(o, 5303, new LOGIC_SC_SEND_CLIENT_TEXT_PROTO { servieNoticeType = type, servieNoticeMsg = text });
            }
        }

        void SendChat(Session s, LOGIC_CS_SEND_CHAT_MSG_PROTO req)
        {
            Account a = s.Account;
            CHAT_INFO_PROTO info = new CHAT_INFO_PROTO
            {
                chat_type = req.chat_type,
                chat_contex = req.chat_contex,
                player_id = a.Dbid,
                target_id = req.target_id,
                name = a.Name,
                level = a.Level,
                chat_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                entityID = (int)s.EntityId,
            };
            Chat.Add(info);
            if (req.chat_type == 5)
            {
                nearLines[info] = a.Line;
            }
            List<Session> to;
            if (req.chat_type == 5) // EnumMessageType.NEIGHBOUR: those in the hall on the line
            {
                to = HallMates(s);
                to.Add(s);
            }
            else if (req.chat_type >= 2) // the world
            {
                to = Sessions.FindAll(o => o.Account != null);
            }
            else // private: the two of them
            {
                to = Sessions.FindAll(o => o.Account != null && (o == s || o.Account.Dbid == req.target_id));
            }
            LOGIC_SC_GET_CHAT_MSG_PROTO msg = new LOGIC_SC_GET_CHAT_MSG_PROTO();
            msg.chat_info.Add(info);
            foreach (Session o in to)
            {
                if (Hears(o.Account, info))
                {
                    Send(o, 5602, msg);
                }
            }
        }

        /// <summary>Whether a chat line reaches the account: its channel (near: the same line; private: the two), and not from one it shields.</summary>
        bool Hears(Account a, CHAT_INFO_PROTO c)
        {
            if (a.Black.Contains(c.player_id))
            {
                return false;
            }
            if (c.chat_type == 5)
            {
                int line;
                return nearLines.TryGetValue(c, out line) && line == a.Line;
            }
            return c.chat_type >= 2 || c.target_id == a.Dbid || c.player_id == a.Dbid;
        }
    }
}
