// Stand-in for the game server's fight room (15000-15499): heroes, moves, skills and hits, deaths and relives, kills and points, the clock and the end.
using System;
using System.Collections.Generic;
using System.Threading;
using WelvoVo;

namespace GameServer
{
    /// <summary>A hero in a fight room: a player's, or one of the server's bots (no session).</summary>
    public class Fighter
    {
        public uint EntityId;
        public Session Session;
        public Account Account;
        /// <summary>The hero table's id.</summary>
        public int Hero;
        public string Name;
        public int Camp;
        /// <summary>Position in centi-units, as 15000 carries it.</summary>
        public int X;
        public int Y;
        public int Hp;
        public bool Loaded;
        public bool Left;
        public bool Dead;
        public int ReliveLeft;
        public int Kills;
        public int Deaths;
        public int Points;
        public int Walk;
        /// <summary>Rune slots: -1 locked, 0 empty, else the rune stone's id.</summary>
        public List<int> Runes = new List<int> { 0, -1, -1 };
        /// <summary>The slot (1-3) whose offer (15206) waits for a choice (15204), 0 when none.</summary>
        public int BuyingSlot;
        public int Level = 1;
        public int SkillPoints;
        /// <summary>Skill slot levels (15302), by slot.</summary>
        public int[] SlotLevels = new int[8];
        /// <summary>Level buffs chosen (15008).</summary>
        public List<int> Buffs = new List<int>();
        /// <summary>The level buffs last offered (15007), until one is chosen.</summary>
        public List<int> BuffOffer = new List<int>();
        /// <summary>The compound rune stone its rune slots have made, 0 when none: it gives the super skill (slot 30).</summary>
        public int Compound;
        /// <summary>The super skill's charge (PLAYER_SUPER_ENERGY).</summary>
        public int Energy;
        /// <summary>The main weapon's skill, 0 when none.</summary>
        public int Weapon;
        /// <summary>The hero marked for revenge (15402), 0 when none.</summary>
        public uint DsTarget;
        /// <summary>The last taunt's face or action id (15407), 0 when none.</summary>
        public int Taunt;
    }

    /// <summary>An item on the fight map.</summary>
    public class FightItem
    {
        public uint EntityId;
        /// <summary>The item table's id.</summary>
        public int Item;
        /// <summary>ItemType: 1 a buff (the exchanged points), 8 a weapon.</summary>
        public int Type;
        /// <summary>Its prefab or equipment (ITEM_EFFECT_NAME).</summary>
        public string Effect;
        /// <summary>Taken with the pick-up button.</summary>
        public bool Touch;
        /// <summary>Grid cell.</summary>
        public int X;
        public int Y;
    }

    /// <summary>A monster of the monster table on the fight map.</summary>
    public class FightMonster
    {
        public uint EntityId;
        /// <summary>The monster table's id.</summary>
        public int Monster;
        public int Hp;
        /// <summary>Grid cell.</summary>
        public int X;
        public int Y;
    }

    public class FightRoom
    {
        public int Id;
        /// <summary>1 a solo match's fight (season table seazon), 2 a team's (seazon_mul), as 15103 and 6102 count them.</summary>
        public int BattleType = 2;
        public readonly List<Fighter> Fighters = new List<Fighter>();
        public int LeftTime;
        public bool Started;
        /// <summary>The last phase (game state 3): the dead relive no more.</summary>
        public bool Plague;
        public bool Ended;
        public Timer Clock;
        public int NextBullet = 1;
        /// <summary>Bullets in flight: bullet id → its caster.</summary>
        public readonly Dictionary<int, Fighter> Bullets = new Dictionary<int, Fighter>();
        /// <summary>Bullets in flight: bullet id → the skill that cast it.</summary>
        public readonly Dictionary<int, int> BulletSkills = new Dictionary<int, int>();
        public readonly List<FightMonster> Monsters = new List<FightMonster>();
        public readonly List<FightItem> Items = new List<FightItem>();
        /// <summary>Big pis that jump away at the next clock step (15108), once the clients hold them.</summary>
        public readonly List<FightItem> Blown = new List<FightItem>();
    }

    public partial class Server
    {
        public readonly List<FightRoom> Rooms = new List<FightRoom>();
        /// <summary>A fight's length (--fight-seconds).</summary>
        public int FightSeconds = 300;
        /// <summary>The time left when the last phase begins (--last-phase-seconds).</summary>
        public int PlagueSeconds = 60;
        /// <summary>The last phase's poison circle: centre and radius in centi-units, speed in centi-units a second.</summary>
        public int MapCentreX = 2250;
        public int MapCentreY = 2000;
        public int PoisonRadius = 2000;
        public int PoisonSpeed = 10;
        public int ReliveSeconds = 5;
        public int HeroHp = 1000;
        /// <summary>The heroes' attack: a skill hits for its row's damage, a percent of it.</summary>
        public int SkillDamage = 250;
        /// <summary>The heroes' move speed (ROLE_MOVE_SPEED, x1000) before their buffs and runes.</summary>
        public int MoveSpeed = 5000;
        /// <summary>The super skill a compound rune gives (skill slot 30), its full charge and its charge a second.</summary>
        public int SuperSkill = 2001;
        public int SuperEnergy = 100;
        public int SuperCharge = 10;
        public int KillPoints = 100;
        /// <summary>The points the cup costs (15102).</summary>
        public int CupPoints = 500;
        /// <summary>Rune slot costs in points (the runeSlot table), by slot.</summary>
        public int[] RuneUnlock = { 0, 200, 400 };
        public int[] RuneBuy = { 100, 150, 200 };
        /// <summary>The equipment that lies beside the first player's hero: its item id, its equipment id (effect name) and the weapon skill it gives.</summary>
        public int DropItem = 200;
        public string DropEquip = "1";
        public int DropWeapon = 10;
        /// <summary>The big pi that exchanged points become (the item table's id).</summary>
        public int PiItem = 300;
        /// <summary>One clock step, in ms (a second of fight time).</summary>
        public int ClockMs = 1000;
        /// <summary>The bots' heroes (hero table ids), taken in turn.</summary>
        public int[] BotHeroes = { 1, 11, 21 };
        /// <summary>The skills every hero holds, by skill slot.</summary>
        public int[] HeroSkills = { 2, 5 };
        int nextRoom = 1;

        /// <summary>Opens a fight room for the players and the given number of bots: 15100 to each player. Call under Sync.</summary>
        public FightRoom StartFight(List<Session> players, int bots, int battleType = 2)
        {
            FightRoom room = new FightRoom { Id = nextRoom++, LeftTime = FightSeconds, BattleType = battleType };
            int camp = 1;
            foreach (Session s in players)
            {
                // Team mates share a camp.
                Team team = TeamOf(s.Account);
                Fighter mate = team == null ? null : room.Fighters.Find(f => team.Members.Contains(f.Account));
                room.Fighters.Add(NewFighter(room, s, s.Account, s.Account.Model, s.Account.Name, mate != null ? mate.Camp : camp++));
                s.Account.FightId = room.Id;
                HallPropUpdate(s.Account); // the others in his hall see him in a fight
            }
            for (int i = 0; i < bots; i++)
            {
                int hero = BotHeroes[i % BotHeroes.Length];
                room.Fighters.Add(NewFighter(room, null, null, hero, "Bot" + (i + 1), camp++));
            }
            if (players.Count > 0)
            {
                Fighter first = room.Fighters[0];
                room.Items.Add(new FightItem { EntityId = nextEntity++, Item = DropItem, Type = 8, Effect = DropEquip, Touch = true, X = first.X / 20 + 1, Y = first.Y / 20 });
            }
            // The monster table's monsters stand in a row beside the map's centre, off the heroes' line.
            foreach (Dictionary<string, string> row in ItemsTable("monster"))
            {
                room.Monsters.Add(new FightMonster { EntityId = nextEntity++, Monster = ItemsInt(row, "id"), Hp = ItemsInt(row, "hp"), X = MapCentreX / 20 + 10 * room.Monsters.Count, Y = MapCentreY / 20 + 15 });
            }
            Rooms.Add(room);
            FIGHT2_SC_LOAD_SCENE_PROTO load = new FIGHT2_SC_LOAD_SCENE_PROTO();
            foreach (Fighter f in room.Fighters)
            {
                load.heros.Add(f.Hero / 10 + 1); // the hero table's propId: id 10*n-9 has propId n
            }
            foreach (Session s in players)
            {
                Send(s, 15100, load);
            }
            return room;
        }

        Fighter NewFighter(FightRoom room, Session s, Account a, int hero, string name, int camp)
        {
            int n = room.Fighters.Count;
            return new Fighter
            {
                EntityId = nextEntity++,
                Session = s,
                Account = a,
                Hero = hero,
                Name = name,
                Camp = camp,
                X = 2000 + 300 * n,
                Y = 2000,
                Hp = HeroHp,
            };
        }

        /// <summary>The room and hero of a player's account, null when it is in no fight; the session takes the hero's place.</summary>
        Fighter FighterOf(Session s, out FightRoom room)
        {
            foreach (FightRoom r in Rooms)
            {
                Fighter f = r.Fighters.Find(x => x.Account != null && x.Account == s.Account && !x.Left);
                if (f != null && !r.Ended)
                {
                    f.Session = s;
                    room = r;
                    return f;
                }
            }
            room = null;
            return null;
        }

        bool HandleFight(Session s, ushort id, byte[] body)
        {
            if (id < 15000 || id >= 15500)
            {
                return false;
            }
            FightRoom room;
            Fighter me = FighterOf(s, out room);
            if (me == null)
            {
                return true;
            }
            switch (id)
            {
                case 15101: // the scene is loaded (again, when the player comes back)
                    {
                        bool back = me.Loaded;
                        me.Loaded = true;
                        LoadDone(room, me, back);
                    }
                    break;
                case 15000: // move
                    {
                        FIGHT2_CS_MOVE_PROTO req = Proto.From<FIGHT2_CS_MOVE_PROTO>(body);
                        me.X = req.x;
                        me.Y = req.y;
                        ToOthers(room, me, 15001, new FIGHT2_SC_MOVE_PROTO
                        {
                            entityID = me.EntityId,
                            x = req.x,
                            y = req.y,
                            nextX = req.nextX,
                            nextY = req.nextY,
                            dir = req.dir,
                            speed = req.speed,
                            dirX = req.dirX,
                            dirY = req.dirY,
                        });
                    }
                    break;
                case 15300: // skill use: the cast to all, then its bullet
                    {
                        FIGHT_CS_USE_SKILL_PROTO req = Proto.From<FIGHT_CS_USE_SKILL_PROTO>(body);
                        bool super = req.skillID == SkillAt(me, 30);
                        if (me.Dead || !Holds(me, req.skillID) || super && me.Energy < SuperEnergy)
                        {
                            Send(s, 15304, new FIGHT_SC_USE_SKILL_PROTO { entityID = me.EntityId, skillID = req.skillID, result = 1 });
                            break;
                        }
                        ToAll(room, 15304, new FIGHT_SC_USE_SKILL_PROTO
                        {
                            entityID = me.EntityId,
                            skillID = req.skillID,
                            target = req.target,
                            x = req.x,
                            y = req.y,
                            clientParam1 = req.clientParam1,
                            clientParam2 = req.clientParam2,
                            clientParam3 = req.clientParam3,
                            clientParam4 = req.clientParam4,
                        });
                        if (super)
                        {
                            me.Energy = 0;
                            SendEnergy(me);
                        }
                        int bullet = room.NextBullet++;
                        room.Bullets[bullet] = me;
                        room.BulletSkills[bullet] = req.skillID;
                        FIGHT_SC_RELEASE_SKILL_PROTO release = new FIGHT_SC_RELEASE_SKILL_PROTO
                        {
                            entityID = me.EntityId,
                            skillID = req.skillID,
                            x = req.x,
                            y = req.y,
                            target = req.target,
                            clientParam1 = req.clientParam1,
                            clientParam2 = req.clientParam2,
                            clientParam3 = req.clientParam3,
                            clientParam4 = req.clientParam4,
                        };
                        release.bullets.Add(new FIGHT_RELISE_SKILL_BULLET_DATA { bulletID = bullet });
                        ToAll(room, 15306, release);
                    }
                    break;
                case 15301: // a bullet hit: damage to the target, or the bullet ends
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO req = Proto.From<FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO>(body);
                        Fighter caster;
                        if (!room.Bullets.TryGetValue(req.bulletID, out caster))
                        {
                            break;
                        }
                        room.Bullets.Remove(req.bulletID);
                        int skill;
                        room.BulletSkills.TryGetValue(req.bulletID, out skill);
                        room.BulletSkills.Remove(req.bulletID);
                        Fighter target = room.Fighters.Find(x => x.EntityId == req.targetID);
                        FightMonster monster = room.Monsters.Find(x => x.EntityId == req.targetID);
                        if (target != null && !target.Dead && !target.Left && target.Camp != caster.Camp)
                        {
                            Hit(room, caster, target, Damage(caster, target, skill));
                        }
                        else if (monster != null)
                        {
                            HitMonster(room, caster, monster, Damage(caster, null, skill));
                        }
                        ToAll(room, 15308, new FIGHT_SC_DESTORY_BULLET_PROTO { bulletID = req.bulletID });
                    }
                    break;
                case 15102: // exchange the points for the cup: it is held to the end, whose time is shown
                    if (me.Points >= CupPoints)
                    {
                        me.Points -= CupPoints;
                        SendPoints(room, me);
                        // The points burst out of the hero as a big pi that jumps a few cells away.
                        FightItem pi = new FightItem { EntityId = nextEntity++, Item = PiItem, Type = 1, Effect = "PiPing", X = me.X / 20, Y = me.Y / 20 };
                        room.Items.Add(pi);
                        ToAll(room, 15002, ItemEnter(pi));
                        room.Blown.Add(pi);
                        Send(s, 15105, new FIGHT2_SC_LEFT_TIME_PROTO { leftTime = room.LeftTime });
                    }
                    break;
                case 15302: // upgrade a skill slot with a skill point
                    {
                        int index = Proto.From<FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO>(body).index;
                        if (me.SkillPoints > 0 && index >= 0 && index < HeroSkills.Length)
                        {
                            me.SkillPoints--;
                            me.SlotLevels[index]++;
                            Send(s, 15303, new FIGHT_SC_SKILL_UPDATE_PROTO { skillID = SkillAt(me, index), index = index, count = 1, soltLevel = me.SlotLevels[index] });
                            SendProp(room, me, (int)EntityProp.PLAYER_SKILL_POINT, me.SkillPoints);
                        }
                    }
                    break;
                case 15008: // the level buff chosen: what its stone raises goes up (15003)
                    {
                        int buff = Proto.From<FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO>(body).buff;
                        if (me.BuffOffer.Contains(buff))
                        {
                            me.BuffOffer.Clear();
                            me.Buffs.Add(buff);
                            SendStats(room, me);
                        }
                    }
                    break;
                case 15202: // unlock a rune slot (1-3)
                    {
                        int slot = Proto.From<FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO>(body).index;
                        if (slot >= 1 && slot <= 3 && me.Runes[slot - 1] == -1 && me.Points >= RuneUnlock[slot - 1])
                        {
                            me.Points -= RuneUnlock[slot - 1];
                            me.Runes[slot - 1] = 0;
                            SendPoints(room, me);
                        }
                        Send(s, 15205, RuneUpdate(me));
                    }
                    break;
                case 15203: // buy a rune for a slot: the offer
                    {
                        int slot = Proto.From<FIGHT_CS_BUY_RUNE_PROTO>(body).index;
                        if (slot >= 1 && slot <= 3 && me.Runes[slot - 1] != -1 && me.Points >= RuneBuy[slot - 1])
                        {
                            me.Points -= RuneBuy[slot - 1];
                            me.BuyingSlot = slot;
                            SendPoints(room, me);
                            FIGHT_SC_BUY_RUNE_PROTO offer = new FIGHT_SC_BUY_RUNE_PROTO { index = slot };
                            offer.runeid.AddRange(BasicRunes());
                            Send(s, 15206, offer);
                        }
                    }
                    break;
                case 15204: // the rune chosen from the offer
                    {
                        int rune = Proto.From<FIGHT_CS_SELECT_RUNE_PROTO>(body).runeid;
                        bool compound = false;
                        if (me.BuyingSlot > 0 && BasicRunes().Contains(rune))
                        {
                            me.Runes[me.BuyingSlot - 1] = rune;
                            me.BuyingSlot = 0;
                            if (me.Compound == 0)
                            {
                                me.Compound = CompoundOf(me);
                                compound = me.Compound != 0;
                            }
                            SendStats(room, me);
                        }
                        Send(s, 15205, RuneUpdate(me));
                        if (compound)
                        {
                            // The compound stone gives the super skill, charged as the fight goes.
                            Send(s, 15303, new FIGHT_SC_SKILL_UPDATE_PROTO { skillID = SuperSkill, index = 30, count = 1 });
                            SendEnergy(me);
                        }
                    }
                    break;
                case 15400: // pick up an item: it goes, and its weapon is the hero's
                    {
                        uint entity = Proto.From<FIGHT_CS_PICKUP_EQUIP_PROTO>(body).entityID;
                        FightItem item = room.Items.Find(x => x.EntityId == entity && x.Touch);
                        if (item != null && !me.Dead)
                        {
                            room.Items.Remove(item);
                            ToAll(room, 15004, new FIGHT_SC_ENTITY_EXIT_PROTO { entityID = item.EntityId });
                            me.Weapon = DropWeapon;
                            FIGHT_SC_PROP_UPDATE_PROTO weapon = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = me.EntityId };
                            weapon.props.Add(Prop((int)EntityProp.ROLE_MAIN_WEAPON_LEVEL, 1));
                            weapon.props.Add(Prop((int)EntityProp.ROLE_MAIN_WEAPON_ID, me.Weapon));
                            ToAll(room, 15003, weapon);
                            Send(s, 15303, new FIGHT_SC_SKILL_UPDATE_PROTO { skillID = me.Weapon, index = 1, count = 1, soltLevel = me.SlotLevels[1] });
                        }
                    }
                    break;
                case 15402: // revenge: the killer is marked for this player, and told
                    {
                        FIGHT_CS_DS_TARGET_PROTO req = Proto.From<FIGHT_CS_DS_TARGET_PROTO>(body);
                        Fighter target = room.Fighters.Find(x => x.EntityId == (uint)req.target && !x.Left);
                        bool ok = target != null && target != me && me.Account.DsFightTimes > 0;
                        if (ok)
                        {
                            me.Account.DsFightTimes--;
                            me.DsTarget = target.EntityId;
                            if (target.Session != null)
                            {
                                Send(target.Session, 15404, new FIGHT_SC_BE_DS_PROTO { dser = (int)me.EntityId, index = req.index });
                            }
                        }
                        Send(s, 15403, new FIGHT_SC_DS_TARGET_PROTO { success = ok ? 1 : 0, target = req.target });
                        Send(s, 15406, new FIGHT_SC_DS_CNT_INFO_PROTO { cnt = me.Account.DsFightTimes });
                    }
                    break;
                case 15407: // a taunt: everyone sees the face (buff effect 102) or the action (103) over the hero
                    {
                        FIGHT_CS_TAUNT_PROTO req = Proto.From<FIGHT_CS_TAUNT_PROTO>(body);
                        me.Taunt = req.taunt_id;
                        ToAll(room, 15309, new FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO { entityID = me.EntityId, buffID = req.taunt_type == 1 ? 102 : 103, param1 = req.taunt_id });
                    }
                    break;
                case 15112: // leave the fight
                    me.Left = true;
                    if (me.Account != null)
                    {
                        me.Account.FightId = 0;
                        HallPropUpdate(me.Account);
                    }
                    ToOthers(room, me, 15004, new FIGHT_SC_ENTITY_EXIT_PROTO { entityID = me.EntityId });
                    CheckEnd(room);
                    break;
                default:
                    Log("#" + s.Id + " <- " + id + " has no reply here");
                    break;
            }
            return true;
        }

        /// <summary>A player has loaded the scene: the room's state to it, its hero to the others (who hold it already when he is back); the clock starts with the first.</summary>
        void LoadDone(FightRoom room, Fighter me, bool back)
        {
            Session s = me.Session;
            Send(s, 15002, Enter(me, true)); // first: the voice channel's join (15107) takes the user id from it
            Send(s, 15107, new FIGHT_SC_ROOM_INFO_PROTO { room_id = room.Id, battle_type = 2 });
            Send(s, 15111, new FIGHT_SC_FIGHT_CONST_PROTO { point = 500, model = 1, match_type = 1 });
            foreach (Fighter f in room.Fighters)
            {
                if (f != me && !f.Left)
                {
                    Send(s, 15002, Enter(f, false));
                }
            }
            if (!back)
            {
                ToOthers(room, me, 15002, Enter(me, false));
            }
            foreach (FightItem item in room.Items)
            {
                Send(s, 15002, ItemEnter(item));
            }
            foreach (FightMonster m in room.Monsters)
            {
                Send(s, 15002, MonsterEnter(m));
            }
            for (int i = 0; i < HeroSkills.Length; i++)
            {
                Send(s, 15303, new FIGHT_SC_SKILL_UPDATE_PROTO { skillID = SkillAt(me, i), level = 0, index = i, count = 1 });
            }
            Send(s, 15205, RuneUpdate(me));
            Send(s, 15406, new FIGHT_SC_DS_CNT_INFO_PROTO { cnt = me.Account.DsFightTimes });
            Send(s, 15113, new FIGHT_SC_UPDATE_GAME_STATE_PROTO { state = room.Plague ? 3 : 1 });
            if (room.Plague) // one who loads in the last phase gets its circle and boss too
            {
                LastPhase(room, (id, msg) => Send(s, id, msg));
            }
            Send(s, 15106, Scores(room));
            if (!room.Started)
            {
                room.Started = true;
                room.Clock = new Timer(_ => { lock (Sync) { Tick(room); } }, null, ClockMs, ClockMs);
            }
        }

        FIGHT_SC_ENTITY_ENTER_PROTO Enter(Fighter f, bool isMe)
        {
            FIGHT_SC_ENTITY_ENTER_PROTO e = new FIGHT_SC_ENTITY_ENTER_PROTO
            {
                isMe = isMe,
                entityID = f.EntityId,
                x = f.X / 20, // the map's grid cells are 0.2 units
                y = f.Y / 20,
                type = (int)EntityType.HERO,
            };
            e.props.Add(Prop((int)EntityProp.ROLE_MODEL, f.Hero));
            e.props.Add(new FightPBProp { propId = (int)EntityProp.ROLE_NAME, propString = f.Name });
            e.props.Add(Prop((int)EntityProp.ROLE_LEVEL, 1));
            e.props.Add(Prop((int)EntityProp.ROLE_HP, f.Hp));
            e.props.Add(Prop((int)EntityProp.ROLE_MAX_HP, HeroHp));
            e.props.Add(Prop((int)EntityProp.ROLE_CAMPID, f.Camp));
            e.props.AddRange(Stats(f));
            e.props.Add(Prop((int)EntityProp.PLAYER_POINT, f.Points));
            return e;
        }

        FIGHT_SC_ENTITY_ENTER_PROTO ItemEnter(FightItem item)
        {
            FIGHT_SC_ENTITY_ENTER_PROTO e = new FIGHT_SC_ENTITY_ENTER_PROTO { entityID = item.EntityId, x = item.X, y = item.Y, type = (int)EntityType.ITEM };
            e.props.Add(Prop((int)EntityProp.ROLE_MODEL, item.Item)); // the item table's id
            e.props.Add(new FightPBProp { propId = (int)EntityProp.ROLE_NAME, propString = ItemsRow("item", item.Item)["name"] });
            e.props.Add(Prop((int)EntityProp.ITEM_F_TYPE, item.Type));
            e.props.Add(new FightPBProp { propId = (int)EntityProp.ITEM_EFFECT_NAME, propString = item.Effect });
            e.props.Add(Prop((int)EntityProp.ITEM_QUALITY, 1));
            e.props.Add(Prop((int)EntityProp.ITEM_TOUCH, item.Touch ? 1 : 0)); // taken with the pick-up button
            return e;
        }

        FIGHT_SC_ENTITY_ENTER_PROTO MonsterEnter(FightMonster m)
        {
            FIGHT_SC_ENTITY_ENTER_PROTO e = new FIGHT_SC_ENTITY_ENTER_PROTO { entityID = m.EntityId, x = m.X, y = m.Y, type = (int)EntityType.MONSTER };
            e.props.Add(Prop((int)EntityProp.ROLE_MODEL, m.Monster)); // the monster table's id
            e.props.Add(Prop((int)EntityProp.ROLE_HP, m.Hp));
            e.props.Add(Prop((int)EntityProp.ROLE_MAX_HP, m.Hp));
            return e;
        }

        /// <summary>The skill in a hero's slot: the picked weapon's in slot 1, the super skill in slot 30 once a compound rune is made, else the heroes' own.</summary>
        int SkillAt(Fighter f, int slot)
        {
            if (slot == 1 && f.Weapon != 0)
            {
                return f.Weapon;
            }
            if (slot == 30)
            {
                return f.Compound != 0 ? SuperSkill : 0;
            }
            return slot < HeroSkills.Length ? HeroSkills[slot] : 0;
        }

        bool Holds(Fighter f, int skill)
        {
            for (int slot = 0; slot < HeroSkills.Length; slot++)
            {
                if (SkillAt(f, slot) == skill)
                {
                    return true;
                }
            }
            return skill != 0 && skill == SkillAt(f, 30);
        }

        /// <summary>A hit: the skill row's damage (a percent of the heroes' attack), raised by the caster's attack and lowered by the target's defence (a monster, null, has none).</summary>
        int Damage(Fighter by, Fighter target, int skill)
        {
            return SkillDamage * ItemsInt(ItemsRow("skill", skill), "damage") / 100 * (100 + Raise(by, "攻击提高")) / (100 + (target != null ? Raise(target, "防御提高") : 0));
        }

        /// <summary>What a hero's level buffs and rune slots raise, in percent: the runeStone rows whose desc says it, by their value.</summary>
        int Raise(Fighter f, string desc)
        {
            int sum = 0;
            List<int> stones = new List<int>(f.Buffs);
            stones.AddRange(f.Runes);
            foreach (int stone in stones)
            {
                Dictionary<string, string> row = ItemsRow("runeStone", stone);
                if (row != null && row["desc"] == desc)
                {
                    sum += ItemsInt(row, "value");
                }
            }
            return sum;
        }

        /// <summary>The props a hero's buffs and runes change: attack and defence (the hero info) and move speed.</summary>
        List<FightPBProp> Stats(Fighter f)
        {
            return new List<FightPBProp>
            {
                Prop((int)EntityProp.ROLE_AT_PERCENT, Raise(f, "攻击提高")),
                Prop((int)EntityProp.ROLE_AT_DF_PERCENT, Raise(f, "防御提高")),
                Prop((int)EntityProp.ROLE_MOVE_SPEED, MoveSpeed * (100 + Raise(f, "移动速度提高")) / 100), // x1000
            };
        }

        /// <summary>The super skill's charge, to its own player only: the game shows any hero's charge on its own button.</summary>
        void SendEnergy(Fighter f)
        {
            if (f.Session != null)
            {
                FIGHT_SC_PROP_UPDATE_PROTO energy = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = f.EntityId };
                energy.props.Add(Prop((int)EntityProp.PLAYER_SUPER_ENERGY_MAX, SuperEnergy));
                energy.props.Add(Prop((int)EntityProp.PLAYER_SUPER_ENERGY, f.Energy));
                Send(f.Session, 15003, energy);
            }
        }

        void SendStats(FightRoom room, Fighter f)
        {
            FIGHT_SC_PROP_UPDATE_PROTO update = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = f.EntityId };
            update.props.AddRange(Stats(f));
            ToAll(room, 15003, update);
        }

        /// <summary>The rune stones offered for a bought slot (15206) and a level-up (15007): the runeStone table's basic stones (stoneType 1 and 2), three as the offer shows.</summary>
        List<int> BasicRunes()
        {
            List<int> ids = ItemsTable("runeStone").FindAll(r => ItemsInt(r, "stoneType") == 1 || ItemsInt(r, "stoneType") == 2).ConvertAll(r => ItemsInt(r, "id"));
            return ids.GetRange(0, Math.Min(3, ids.Count));
        }

        /// <summary>The compound stone (stoneType 3) whose recipe, '_'-separated basic stones, the hero's rune slots hold; 0 when none.</summary>
        int CompoundOf(Fighter f)
        {
            int id;
            return ItemsInt(ItemsTable("runeStone").Find(r => ItemsInt(r, "stoneType") == 3 && Array.TrueForAll(r["compound"].Split('_'), c => int.TryParse(c, out id) && f.Runes.Contains(id))), "id");
        }

        static FightPBProp Prop(int id, int value)
        {
            return new FightPBProp { propId = id, propInt = value, propString = "" };
        }

        /// <summary>A hit's damage shows (15307) and the HP left (15003).</summary>
        void Struck(FightRoom room, uint entity, int damage, int hpLeft)
        {
            ToAll(room, 15307, new FIGHT_SC_SKILL_EFFECT_PROTO { entityID = entity, damage = damage });
            FIGHT_SC_PROP_UPDATE_PROTO hp = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = entity };
            hp.props.Add(Prop((int)EntityProp.ROLE_HP, hpLeft));
            ToAll(room, 15003, hp);
        }

        /// <summary>A death (15006) counts for its killer: a kill and its points (15104, 15106); a hero's death (hero, else null) counts for him too.</summary>
        void Killed(FightRoom room, Fighter by, uint dead, int reliveTime, Fighter hero)
        {
            by.Kills++;
            by.Points += KillPoints;
            ToAll(room, 15006, new FIGHT_SC_DEAD_PROTO { entityID = dead, killerID = by.EntityId, reliveTime = reliveTime });
            SendPoints(room, by);
            foreach (Fighter f in new[] { by, hero })
            {
                if (f != null)
                {
                    ToAll(room, 15104, new FIGHT_SC_KILL_COUNT_PROTO { entitID = f.EntityId, killCount = f.Kills, dieCount = f.Deaths });
                }
            }
            ToAll(room, 15106, Scores(room));
        }

        /// <summary>A monster hit: at 0 HP it dies, for good, and leaves the map.</summary>
        void HitMonster(FightRoom room, Fighter by, FightMonster m, int damage)
        {
            m.Hp = Math.Max(0, m.Hp - damage);
            Struck(room, m.EntityId, damage, m.Hp);
            if (m.Hp > 0)
            {
                return;
            }
            room.Monsters.Remove(m);
            Killed(room, by, m.EntityId, 0, null);
            ToAll(room, 15004, new FIGHT_SC_ENTITY_EXIT_PROTO { entityID = m.EntityId });
        }

        void Hit(FightRoom room, Fighter by, Fighter target, int damage)
        {
            target.Hp = Math.Max(0, target.Hp - damage);
            Struck(room, target.EntityId, damage, target.Hp);
            if (target.Hp > 0)
            {
                return;
            }
            target.Dead = true;
            target.Deaths++;
            foreach (Fighter f in room.Fighters)
            {
                // A revenge mark goes when its target dies.
                if (f.DsTarget == target.EntityId)
                {
                    f.DsTarget = 0;
                    if (f.Session != null)
                    {
                        Send(f.Session, 15405, new FIGHT_SC_DEL_DS_TARGET_PROTO { target = (int)target.EntityId });
                    }
                }
            }
            target.ReliveLeft = ReliveSeconds;
            Killed(room, by, target.EntityId, ReliveSeconds, target);
            by.Level++;
            by.SkillPoints++;
            SendProp(room, by, (int)EntityProp.ROLE_LEVEL, by.Level);
            SendProp(room, by, (int)EntityProp.PLAYER_SKILL_POINT, by.SkillPoints);
            if (by.Session != null)
            {
                FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO choose = new FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO();
                by.BuffOffer = BasicRunes();
                choose.buffs.AddRange(by.BuffOffer);
                Send(by.Session, 15007, choose);
            }
            if (room.Plague)
            {
                CheckEnd(room);
            }
        }

        static FIGHT_SC_RUNE_UPDATE_PROTO RuneUpdate(Fighter f)
        {
            FIGHT_SC_RUNE_UPDATE_PROTO ret = new FIGHT_SC_RUNE_UPDATE_PROTO();
            ret.runes.AddRange(f.Runes);
            ret.compundRune = f.Compound;
            return ret;
        }

        void SendProp(FightRoom room, Fighter f, int prop, int value)
        {
            FIGHT_SC_PROP_UPDATE_PROTO update = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = f.EntityId };
            update.props.Add(Prop(prop, value));
            ToAll(room, 15003, update);
        }

        void SendPoints(FightRoom room, Fighter f)
        {
            FIGHT_SC_PROP_UPDATE_PROTO points = new FIGHT_SC_PROP_UPDATE_PROTO { entityID = f.EntityId };
            points.props.Add(Prop((int)EntityProp.PLAYER_POINT, f.Points));
            points.props.Add(Prop((int)EntityProp.PLAYER_ACCUMULATE_POINT, f.Points));
            ToAll(room, 15003, points);
        }

        FIGHT2_SC_SCORE_PROTO Scores(FightRoom room)
        {
            List<Fighter> ranked = Ranked(room);
            FIGHT2_SC_SCORE_PROTO ret = new FIGHT2_SC_SCORE_PROTO();
            for (int i = 0; i < ranked.Count; i++)
            {
                ret.entitySocre.Add(new FIGHT2_ENTITY_SCORE_DATA { entityID = ranked[i].EntityId, socre = ranked[i].Points, rank = i + 1 });
            }
            return ret;
        }

        static List<Fighter> Ranked(FightRoom room)
        {
            List<Fighter> ranked = new List<Fighter>(room.Fighters);
            ranked.Sort((a, b) => b.Points != a.Points ? b.Points.CompareTo(a.Points) : a.EntityId.CompareTo(b.EntityId));
            return ranked;
        }

        /// <summary>A second of fight time: relives, the bots' walk, the clock and the end.</summary>
        void Tick(FightRoom room)
        {
            if (room.Ended)
            {
                return;
            }
            foreach (Fighter f in room.Fighters)
            {
                if (f.Dead && !room.Plague && --f.ReliveLeft <= 0)
                {
                    f.Dead = false;
                    f.Hp = HeroHp;
                    ToAll(room, 15005, new FIGHT_SC_RELIVE_PROTO { entityID = f.EntityId, hp = f.Hp, x = f.X / 20, y = f.Y / 20 });
                }
                else if (f.Session == null && !f.Dead)
                {
                    // A bot walks a step to one side and back.
                    int step = (f.Walk++ % 2 == 0) ? 100 : -100;
                    ToAll(room, 15001, new FIGHT2_SC_MOVE_PROTO { entityID = f.EntityId, x = f.X, y = f.Y, nextX = f.X + step, nextY = f.Y, speed = 1000 });
                    f.X += step;
                }
            }
            foreach (Fighter f in room.Fighters)
            {
                // The super skill charges while the fight goes.
                if (f.Compound != 0 && f.Energy < SuperEnergy && !f.Left)
                {
                    f.Energy = Math.Min(SuperEnergy, f.Energy + SuperCharge);
                    SendEnergy(f);
                }
            }
            foreach (FightItem pi in room.Blown)
            {
                pi.Y += 5;
                ToAll(room, 15108, new FIGHT_SC_BLOW_PI_PROTO { entity_id = pi.EntityId, new_x = pi.X, new_y = pi.Y });
            }
            room.Blown.Clear();
            room.LeftTime--;
            if (room.LeftTime == PlagueSeconds)
            {
                room.Plague = true;
                ToAll(room, 15113, new FIGHT_SC_UPDATE_GAME_STATE_PROTO { state = 3 });
                LastPhase(room, (id, msg) => ToAll(room, id, msg));
            }
            if (room.LeftTime <= 0)
            {
                EndFight(room);
            }
        }

        /// <summary>The last phase's poison circle closes on the map's centre, where the cup's boss comes (a mini-map marker for the time left).</summary>
        void LastPhase(FightRoom room, Action<ushort, object> send)
        {
            send(15110, new FIGHT_SC_POSION_UPDATE_PROTO { x = MapCentreX, y = MapCentreY, radius = PoisonRadius, speed = PoisonSpeed });
            FIGHT_SC_EVENT_NOTIFY_PROTO boss = new FIGHT_SC_EVENT_NOTIFY_PROTO { event_type = 1, time = room.LeftTime };
            boss.grids.Add(new posInfo { x = MapCentreX / 20, y = MapCentreY / 20 });
            send(15109, boss);
        }

        /// <summary>Ends the fight when only one side is left in it (the dead of the last phase are out).</summary>
        void CheckEnd(FightRoom room)
        {
            HashSet<int> camps = new HashSet<int>();
            bool players = false;
            foreach (Fighter f in room.Fighters)
            {
                if (!f.Left && !(f.Dead && room.Plague))
                {
                    camps.Add(f.Camp);
                    players |= f.Session != null;
                }
            }
            if (camps.Count <= 1 || !players)
            {
                EndFight(room);
            }
        }

        void EndFight(FightRoom room)
        {
            if (room.Ended)
            {
                return;
            }
            room.Ended = true;
            if (room.Clock != null)
            {
                room.Clock.Dispose();
            }
            ToAll(room, 15113, new FIGHT_SC_UPDATE_GAME_STATE_PROTO { state = 3 });
            List<Fighter> ranked = Ranked(room);
            Dictionary<Fighter, string> honours = Honours(ranked);
            foreach (Fighter f in room.Fighters)
            {
                if (f.Account != null)
                {
                    f.Account.FightId = 0;
                    HallPropUpdate(f.Account);
                }
                if (f.Session == null)
                {
                    continue;
                }
                // A player's earnings: the side that leads the ranking wins.
                FIGHT_SC_FIGHT_END_PROTO end = Earn(room, f, f.Camp == ranked[0].Camp, honours[f]);
                if (f.Left)
                {
                    continue;
                }
                CountFight(room, f);
                for (int i = 0; i < ranked.Count; i++)
                {
                    Fighter r = ranked[i];
                    end.fightInfo.Add(new FIGHT_RESULT_DATA
                    {
                        player_id = r.Account != null ? r.Account.Dbid : 0,
                        name = r.Name,
                        model_id = r.Hero,
                        rank = i + 1,
                        kill = r.Kills,
                        dead = r.Deaths,
                        point = r.Points,
                        honour = honours[r],
                    });
                }
                Send(f.Session, 15103, end);
            }
            Rooms.Remove(room);
        }

        void ToAll(FightRoom room, ushort id, object msg)
        {
            foreach (Fighter f in room.Fighters)
            {
                if (f.Session != null && f.Loaded && !f.Left)
                {
                    Send(f.Session, id, msg);
                }
            }
        }

        void ToOthers(FightRoom room, Fighter me, ushort id, object msg)
        {
            foreach (Fighter f in room.Fighters)
            {
                if (f != me && f.Session != null && f.Loaded && !f.Left)
                {
                    Send(f.Session, id, msg);
                }
            }
        }
    }
}
