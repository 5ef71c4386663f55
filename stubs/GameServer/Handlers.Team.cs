// Stand-in for the game server's replies for teams and the match queue (5200-5299) up to a fight room's start.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelvoVo;

namespace GameServer
{
    /// <summary>A team of up to three; the first member leads.</summary>
    public class Team
    {
        public long Id;
        public readonly List<Account> Members = new List<Account>();
    }

    /// <summary>Players waiting in the match queue together (a team, or one player alone).</summary>
    public class MatchEntry
    {
        public int MatchType;
        public readonly List<Account> Players = new List<Account>();
    }

    /// <summary>A match found: its players confirm (5203) or refuse (5205) before the fight room starts.</summary>
    public class Match
    {
        public long Id;
        /// <summary>The match type (1 alone, 2 a team): the fight's battle type.</summary>
        public int MatchType;
        public readonly List<Account> Players = new List<Account>();
        public readonly List<Account> Confirmed = new List<Account>();
    }

    public partial class Server
    {
        public const int TeamSize = 3;
        /// <summary>Seconds a queue entry waits for others before the match starts with bots in the free places.</summary>
        public double MatchWait = 3;
        /// <summary>Places in a match; those the players leave free are the server's own heroes (bots).</summary>
        public int MatchSize = 6;

        public readonly List<Team> Teams = new List<Team>();
        public readonly List<MatchEntry> MatchQueue = new List<MatchEntry>();
        public readonly List<Match> Matches = new List<Match>();
        long nextTeam = 1;
        long nextMatch = 1;

        bool HandleTeam(Session s, ushort id, byte[] body)
        {
            Account a = s.Account;
            switch (id)
            {
                case 5207: // request the team: a player in none leads a new one
                    if (a != null)
                    {
                        Team team = TeamOf(a) ?? NewTeam(a);
                        SendTeam(team);
                    }
                    return true;
                case 5209: // invite a player to the team
                    if (a != null)
                    {
                        Account target = FindByDbid(Proto.From<MATCHING_CS_TEAM_INVITE_PROTO>(body).player_id);
                        Session ts = target != null ? SessionOf(target) : null;
                        if (ts != null)
                        {
                            Team team = TeamOf(a) ?? NewTeam(a);
                            Send(ts, 5210, new MATCHING_SC_TEAM_INVITE_PROTO { team_id = team.Id, name = a.Name });
                        }
                    }
                    return true;
                case 5211: // answer to an invite: agreeing joins the team if a seat is free
                    if (a != null)
                    {
                        MATCHING_CS_REPLY_INVITE_PROTO req = Proto.From<MATCHING_CS_REPLY_INVITE_PROTO>(body);
                        Team team = Teams.Find(t => t.Id == req.team_id);
                        if (req.is_agree && team != null && team.Members.Count < TeamSize && !team.Members.Contains(a) && QueueOf(team.Members[0]) == null)
                        {
                            LeaveTeam(a);
                            team.Members.Add(a);
                            SendTeam(team);
                        }
                    }
                    return true;
                case 5212: // leave the team
                    if (a != null)
                    {
                        LeaveTeam(a);
                        Send(s, 5215, new MATCHING_SC_STOP_MATCH_PROTO());
                    }
                    return true;
                case 5213: // the leader kicks a member
                    if (a != null)
                    {
                        Team team = TeamOf(a);
                        Account target = FindByDbid(Proto.From<MATCHING_CS_KICK_TEAMMEMBER_PROTO>(body).player_id);
                        if (team != null && team.Members[0] == a && target != null && target != a && team.Members.Contains(target))
                        {
                            LeaveTeam(target);
                            Session ts = SessionOf(target);
                            if (ts != null)
                            {
                                Send(ts, 5215, new MATCHING_SC_STOP_MATCH_PROTO());
                            }
                        }
                    }
                    return true;
                case 5200: // start matching: the team's leader queues the team (match type 2), anyone else queues alone
                    if (a != null)
                    {
                        StartMatching(a, Proto.From<LOGIC_CS_MATCH_PROTO>(body).match_type);
                    }
                    return true;
                case 5201: // stop matching, or leave a match found
                    if (a != null)
                    {
                        StopMatching(a);
                    }
                    return true;
                case 5203: // confirm the match found
                    if (a != null)
                    {
                        Confirm(a);
                    }
                    return true;
                case 5205: // refuse the match found: it breaks up, its players are told to match again
                    if (a != null)
                    {
                        RefuseMatch(a);
                    }
                    return true;
                case 5304: // players one may invite: those online on the same hall line, not in one's team
                    if (a != null)
                    {
                        Team team = TeamOf(a);
                        LOGIC_SC_GET_CAN_TEAM_RET_PROTO ret = new LOGIC_SC_GET_CAN_TEAM_RET_PROTO();
                        foreach (Session other in Sessions)
                        {
                            Account p = other.Account;
                            if (p != null && p != a && p.HasRole && p.Line == a.Line && (team == null || !team.Members.Contains(p)))
                            {
                                ret.player_list.Add(new CAN_TEAM_PLAYER_PROTO { player_id = p.Dbid, player_name = p.Name, level = p.Level, desc = p.Desc });
                            }
                        }
                        Send(s, 5305, ret);
                    }
                    return true;
                default:
                    return false;
            }
        }

        public Team TeamOf(Account a)
        {
            return Teams.Find(t => t.Members.Contains(a));
        }

        public MatchEntry QueueOf(Account a)
        {
            return MatchQueue.Find(e => e.Players.Contains(a));
        }

        public Match MatchOf(Account a)
        {
            return Matches.Find(m => m.Players.Contains(a));
        }

        Team NewTeam(Account leader)
        {
            Team team = new Team { Id = nextTeam++ };
            team.Members.Add(leader);
            Teams.Add(team);
            return team;
        }

        // Takes the player out of the team (and the team out of the queue); the rest see the new roster.
        void LeaveTeam(Account a)
        {
            Team team = TeamOf(a);
            if (team == null)
            {
                return;
            }
            MatchEntry entry = QueueOf(a);
            if (entry != null)
            {
                MatchQueue.Remove(entry);
                SendAll(entry.Players, 5215, new MATCHING_SC_STOP_MATCH_PROTO());
            }
            team.Members.Remove(a);
            if (team.Members.Count == 0)
            {
                Teams.Remove(team);
            }
            else
            {
                SendTeam(team);
            }
        }

        // 5208 to every member: the roster in seat order, the leader first.
        void SendTeam(Team team)
        {
            MATCHING_SC_TEAM_UPDATE_PROTO update = new MATCHING_SC_TEAM_UPDATE_PROTO();
            foreach (Account m in team.Members)
            {
                SEAZON_DATA_PROTO rank;
                m.Seasons.TryGetValue(2, out rank);
                update.team_members.Add(new MATCHING_SC_TEAM_UPDATE_MEMBER_DATA
                {
                    player_id = m.Dbid,
                    name = m.Name,
                    skin_id = m.Model, // the client shows it as the seat's hero model
                    grade = rank != null ? rank.grade : 1,
                    star = rank != null ? rank.star : 0,
                    is_leader = m == team.Members[0],
                });
            }
            SendAll(team.Members, 5208, update);
        }

        void SendAll(List<Account> players, ushort id, object msg)
        {
            foreach (Account p in players.ToArray())
            {
                Session ps = SessionOf(p);
                if (ps != null)
                {
                    Send(ps, id, msg);
                }
            }
        }

        void StartMatching(Account a, int matchType)
        {
            if (QueueOf(a) != null || MatchOf(a) != null)
            {
                return;
            }
            Team team = TeamOf(a);
            MatchEntry entry = new MatchEntry { MatchType = matchType };
            if (matchType == 2 && team != null)
            {
                if (team.Members[0] != a)
                {
                    return;
                }
                entry.Players.AddRange(team.Members);
            }
            else
            {
                entry.Players.Add(a);
            }
            MatchQueue.Add(entry);
            SendAll(entry.Players, 5214, new MATCHING_SC_MATCH_PROTO { match_type = 1 });
            if (MatchWait <= 0)
            {
                FindMatch(entry);
            }
            else
            {
                Task.Delay(TimeSpan.FromSeconds(MatchWait)).ContinueWith(_ =>
                {
                    lock (Sync)
                    {
                        FindMatch(entry);
                    }
                });
            }
        }

        // The entry, still waiting, is matched with the others of its type that fit; bots take the free places.
        void FindMatch(MatchEntry entry)
        {
            if (!MatchQueue.Contains(entry))
            {
                return;
            }
            Match m = new Match { Id = nextMatch++, MatchType = entry.MatchType };
            foreach (MatchEntry e in MatchQueue.ToArray())
            {
                if (e.MatchType == entry.MatchType && m.Players.Count + e.Players.Count <= MatchSize)
                {
                    MatchQueue.Remove(e);
                    m.Players.AddRange(e.Players);
                }
            }
            Matches.Add(m);
            MATCHING_SC_MATCHING_RESULT_PROTO found = new MATCHING_SC_MATCHING_RESULT_PROTO();
            foreach (Account p in m.Players)
            {
                found.playerInfo.Add(new MatchPlayerInfo { roleSID = p.Dbid.ToString(), roomId = (ulong)m.Id, name = p.Name, level = (uint)p.Level });
            }
            SendAll(m.Players, 5202, found);
        }

        void StopMatching(Account a)
        {
            MatchEntry entry = QueueOf(a);
            if (entry != null)
            {
                MatchQueue.Remove(entry);
                SendAll(entry.Players, 5215, new MATCHING_SC_STOP_MATCH_PROTO());
                return;
            }
            Match m = MatchOf(a);
            if (m != null)
            {
                Matches.Remove(m);
                SendAll(m.Players, 5215, new MATCHING_SC_STOP_MATCH_PROTO());
            }
        }

        void RefuseMatch(Account a)
        {
            Match m = MatchOf(a);
            if (m != null)
            {
                Matches.Remove(m);
                SendAll(m.Players, 5206, new MATCHING_SC_REMATCHING_PROTO());
            }
        }

        void Confirm(Account a)
        {
            Match m = MatchOf(a);
            if (m == null || m.Confirmed.Contains(a))
            {
                return;
            }
            m.Confirmed.Add(a);
            SendAll(m.Players, 5204, new MATCHING_SC_CONFIRM_PROTO { confirm = m.Confirmed.Count, total = m.Players.Count });
            if (m.Confirmed.Count == m.Players.Count)
            {
                Matches.Remove(m);
                List<Session> players = new List<Session>();
                foreach (Account p in m.Players)
                {
                    Session ps = SessionOf(p);
                    if (ps != null)
                    {
                        players.Add(ps);
                    }
                }
                StartFightRoom(players, m.MatchType);
            }
        }

        // The fight room (Handlers.Fight.cs) fills the free places of the match with the server's heroes.
        void StartFightRoom(List<Session> players, int battleType)
        {
            StartFight(players, Math.Max(0, MatchSize - players.Count), battleType);
        }
    }
}
