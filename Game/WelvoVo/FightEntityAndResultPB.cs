/*
 * Plain message classes for fight traffic: entities entering and leaving, event notifications, the
 * end-of-fight result and per-entity kill counts. Each class implements protobuf-net's
 * IExtensible. The hand-written Read and Write methods on WelvoVoSerializer fill and emit these
 * public fields by field number.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace WelvoVo
{
	public sealed partial class FIGHT_SC_ENTITY_ENTER_PROTO : IExtensible
	{
		public bool isMe = default(bool);
		public uint entityID = default(uint);
		public int x = default(int);
		public int y = default(int);
		public int type = default(int);
		/// <summary>
		/// Starts as an empty list, so Read appends each field 6 sub-message straight onto it.
		/// </summary>
		public List<FightPBProp> props = new List<FightPBProp>();
		/// <summary>
		/// Holds wire fields that no Read switch case knows. It stays null until GetExtensionObject
		/// is called with createIfMissing true; after that the same object is reused.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	public sealed partial class FIGHT_SC_ENTITY_EXIT_PROTO : IExtensible
	{
		public uint entityID = default(uint);
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	public sealed partial class FIGHT_SC_EVENT_NOTIFY_PROTO : IExtensible
	{
		public int event_type = default(int);
		public int time = default(int);
		public List<posInfo> grids = new List<posInfo>();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	public sealed partial class FIGHT_SC_FIGHT_END_PROTO : IExtensible
	{
		public int exp = default(int);
		public int addExp = default(int);
		public int money = default(int);
		public int addMoney = default(int);
		public int player_grade = default(int);
		public int new_player_grade = default(int);
		/// <summary>
		/// Starts empty. Write emits one field 7 sub-message per element, so an empty list puts
		/// nothing on the wire.
		/// </summary>
		public List<FIGHT_RESULT_DATA> fightInfo = new List<FIGHT_RESULT_DATA>();
		public int grade = default(int);
		public int star_num = default(int);
		public int count_score = default(int);
		public int new_grade = default(int);
		public int new_star_num = default(int);
		public int new_count_score = default(int);
		public int battle_type = default(int);
		/// <summary>
		/// Same pattern as fightInfo, but on field 15. Each REWARD_ITEM_PROTO is written as its own
		/// length-delimited sub-message.
		/// </summary>
		public List<REWARD_ITEM_PROTO> reward = new List<REWARD_ITEM_PROTO>();
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	public sealed partial class FIGHT_SC_KILL_COUNT_PROTO : IExtensible
	{
		/// <summary>
		/// Sent as field 1. Write skips it when it is 0, and a reader that sees no field 1 leaves
		/// it at 0, so the value still comes back the same.
		/// </summary>
		public uint entitID = default(uint);
		public int killCount = default(int);
		public int dieCount = default(int);
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
