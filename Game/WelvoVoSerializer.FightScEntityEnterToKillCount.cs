/*
 * Hand-written protobuf-net serialization for fight messages, as static Read and Write overloads
 * on a TypeModel subclass. Each Read loops over field headers until ReadFieldHeader returns 0 and
 * dispatches on the field number. It creates the instance on first need and registers it with
 * NoteObject, and routes unknown numbers into extension data. Each Write first checks the exact
 * runtime type, then emits scalars as varints only when non-zero. It writes each list element as a
 * length-delimited sub-item and finishes by replaying stored extension data, so unknown fields
 * survive a read-then-write round trip. Nested element types are handled by further Read and Write
 * overloads chosen by argument type.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel {
	/// <summary>
	/// Passing null for instance asks for a fresh object. Passing an existing one merges the
	/// incoming fields into it: scalars are overwritten and list items are appended.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO Read(global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO instance, ProtoReader source) {
		int field;
		// A header value of 0 means the current message or sub-item has ended. Any positive number
		// is a field number to dispatch on.
		while((field = source.ReadFieldHeader()) > 0) {
			bool boolValue;
			switch(field) {
			case 1:
				// Every case repeats this lazy creation so the object exists, and is noted with
				// the reader, before its first field is stored.
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				boolValue = source.ReadBoolean();
				instance.isMe = boolValue;
				continue;
			case 2:
				// Locals declared inside one case are visible to the later cases, because the
				// whole switch block is one scope. Each case assigns its local before reading it.
				uint uintValue;
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				uintValue = source.ReadUInt32();
				instance.entityID = uintValue;
				continue;
			case 3:
				int intValue;
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.x = intValue;
				continue;
			case 4:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.y = intValue;
				continue;
			case 5:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.type = intValue;
				continue;
			case 6:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				List<global::WelvoVo.FightPBProp> props = instance.props;
				if(props == null) {
					props = new List<global::WelvoVo.FightPBProp>();
				}
				// Remembers field number 6 so the loop below keeps reading only while the next
				// header repeats that same number.
				intValue = source.FieldNumber;
				// Each element is a length-delimited sub-message. StartSubItem and EndSubItem
				// bound the nested Read to that element's bytes. TryReadFieldHeader only consumes
				// the next header when it matches, so a run of consecutive field 6 entries is read
				// here in one pass. A later non-adjacent field 6 re-enters this case and appends
				// again.
				do {
					List<global::WelvoVo.FightPBProp> list = props;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::WelvoVo.FightPBProp item = Read((global::WelvoVo.FightPBProp)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					list.Add(item);
				} while(source.TryReadFieldHeader(intValue));
				continue;
			}
			// Reached only for field numbers with no case above. The raw field is kept as
			// extension data, and Write later puts it back out.
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		// If the message had no fields at all, an empty object is still created, so Read never
		// returns null.
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The instance must not be null, because GetType is called on it before anything is written.
	/// </summary>
	private static void Write(global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO instance, ProtoWriter dest) {
		// Only the exact type is accepted. Any other runtime type makes ThrowUnexpectedSubtype
		// throw before a byte is written.
		if(instance.GetType() != typeof(global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO), instance.GetType());
		}
		uint entityID = instance.entityID;
		// A zero entityID is left off the wire. On read the missing field leaves the default 0, so
		// the value comes back equal. For example, entityID 5 is written as header byte 0x08
		// (field 1 shifted left 3, wire type 0) followed by 0x05.
		if(entityID != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(entityID, dest);
		} else {
		}
		// This runs after all known fields, so fields Read stored as extension data go back out
		// after them.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Same loop as the entity-enter Read, with a single known field. Every other number goes to
	/// extension data.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO Read(global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO instance, ProtoReader source) {
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				instance.entityID = source.ReadUInt32();
				continue;
			}
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_ENTITY_EXIT_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes event_type as field 1 and time as field 2, each only when non-zero, then every grid
	/// position as field 3. A negative Int32, such as -1, still goes out as a varint, which takes
	/// ten bytes.
	/// </summary>
	private static void Write(global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO), instance.GetType());
		}
		int event_type = instance.event_type;
		if(event_type != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(event_type, dest);
		} else {
		}
		int time = instance.time;
		if(time != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(time, dest);
		} else {
		}
		// A null list writes nothing, exactly like an empty one.
		List<global::WelvoVo.posInfo> grids = instance.grids;
		if(grids == null) {
		} else {
			List<global::WelvoVo.posInfo> list = grids;
			foreach(global::WelvoVo.posInfo current in list) {
				// Wire type String means length-delimited. For field 3 the header byte is (3 << 3)
				// | 2 = 0x1A, and the same header is repeated before each element.
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// The token from StartSubItem must be passed to EndSubItem after the nested Write,
				// so the writer can record the element's length.
				SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// The reverse of the Write above: fields 1 and 2 are varint ints, and field 3 is a run of
	/// posInfo sub-messages appended to grids.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO Read(global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO instance, ProtoReader source) {
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			int intValue;
			switch(field) {
			case 1:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.event_type = intValue;
				continue;
			case 2:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.time = intValue;
				continue;
			case 3:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				List<global::WelvoVo.posInfo> grids = instance.grids;
				if(grids == null) {
					grids = new List<global::WelvoVo.posInfo>();
				}
				// Reuses intValue to hold the list's field number for TryReadFieldHeader. By this
				// point the scalar cases have no need for it.
				intValue = source.FieldNumber;
				do {
					List<global::WelvoVo.posInfo> list = grids;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::WelvoVo.posInfo item = Read((global::WelvoVo.posInfo)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					list.Add(item);
				} while(source.TryReadFieldHeader(intValue));
				continue;
			}
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_EVENT_NOTIFY_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Three int fields, point, model and match_type, written as fields 1 to 3. Each is omitted
	/// when 0.
	/// </summary>
	private static void Write(global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO), instance.GetType());
		}
		int point = instance.point;
		if(point != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(point, dest);
		} else {
		}
		int model = instance.model;
		if(model != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(model, dest);
		} else {
		}
		int match_type = instance.match_type;
		if(match_type != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(match_type, dest);
		} else {
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads fields 1 to 3 back into point, model and match_type. Any other number is kept as
	/// extension data.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO Read(global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO instance, ProtoReader source) {
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			int intValue;
			switch(field) {
			case 1:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.point = intValue;
				continue;
			case 2:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.model = intValue;
				continue;
			case 3:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.match_type = intValue;
				continue;
			}
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_FIGHT_CONST_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Fields go out in number order, 1 to 15. The two lists sit at 7 and 15 between the scalar
	/// runs. Each scalar is skipped when 0.
	/// </summary>
	private static void Write(global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO), instance.GetType());
		}
		int exp = instance.exp;
		if(exp != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(exp, dest);
		} else {
		}
		int addExp = instance.addExp;
		if(addExp != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(addExp, dest);
		} else {
		}
		int money = instance.money;
		if(money != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(money, dest);
		} else {
		}
		int addMoney = instance.addMoney;
		if(addMoney != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(addMoney, dest);
		} else {
		}
		int player_grade = instance.player_grade;
		if(player_grade != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(player_grade, dest);
		} else {
		}
		int new_player_grade = instance.new_player_grade;
		if(new_player_grade != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(new_player_grade, dest);
		} else {
		}
		// list and subItemToken are declared here so both list loops, fields 7 and 15, can share
		// subItemToken.
		List<global::WelvoVo.FIGHT_RESULT_DATA> fightInfo = instance.fightInfo;
		List<global::WelvoVo.FIGHT_RESULT_DATA> list;
		SubItemToken subItemToken;
		if(fightInfo == null) {
		} else {
			list = fightInfo;
			foreach(global::WelvoVo.FIGHT_RESULT_DATA current in list) {
				// (7 << 3) | 2 gives header byte 0x3A before each FIGHT_RESULT_DATA element.
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				subItemToken = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		int grade = instance.grade;
		if(grade != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(grade, dest);
		} else {
		}
		int star_num = instance.star_num;
		if(star_num != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(star_num, dest);
		} else {
		}
		int count_score = instance.count_score;
		if(count_score != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(count_score, dest);
		} else {
		}
		int new_grade = instance.new_grade;
		if(new_grade != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(new_grade, dest);
		} else {
		}
		int new_star_num = instance.new_star_num;
		if(new_star_num != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(new_star_num, dest);
		} else {
		}
		int new_count_score = instance.new_count_score;
		if(new_count_score != 0) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(new_count_score, dest);
		} else {
		}
		// A battle_type of 14 would be written as header byte 0x70 ((14 << 3) | 0) and then 0x0E.
		int battle_type = instance.battle_type;
		if(battle_type != 0) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(battle_type, dest);
		} else {
		}
		List<global::WelvoVo.REWARD_ITEM_PROTO> reward = instance.reward;
		if(reward == null) {
		} else {
			List<global::WelvoVo.REWARD_ITEM_PROTO> list2 = reward;
			foreach(global::WelvoVo.REWARD_ITEM_PROTO current in list2) {
				// The header for field 15 is (15 << 3) | 2 = 122, which still fits in one varint
				// byte.
				ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
				subItemToken = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		// Extension data is appended after field 15, however the fields were ordered when they
		// were read.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Any field order is accepted. The switch just stores each value by number, and a field seen
	/// twice keeps its last value, except the lists, which keep growing.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO Read(global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO instance, ProtoReader source) {
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			int intValue;
			switch(field) {
			case 1:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.exp = intValue;
				continue;
			case 2:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.addExp = intValue;
				continue;
			case 3:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.money = intValue;
				continue;
			case 4:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.addMoney = intValue;
				continue;
			case 5:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.player_grade = intValue;
				continue;
			case 6:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.new_player_grade = intValue;
				continue;
			case 7:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				List<global::WelvoVo.FIGHT_RESULT_DATA> fightInfo = instance.fightInfo;
				if(fightInfo == null) {
					fightInfo = new List<global::WelvoVo.FIGHT_RESULT_DATA>();
				}
				// Same consecutive-run reading as in the other lists. Field 7 elements are read
				// with the FIGHT_RESULT_DATA overload of Read.
				intValue = source.FieldNumber;
				do {
					List<global::WelvoVo.FIGHT_RESULT_DATA> list = fightInfo;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::WelvoVo.FIGHT_RESULT_DATA item = Read((global::WelvoVo.FIGHT_RESULT_DATA)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					list.Add(item);
				} while(source.TryReadFieldHeader(intValue));
				continue;
			case 8:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.grade = intValue;
				continue;
			case 9:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.star_num = intValue;
				continue;
			case 10:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.count_score = intValue;
				continue;
			case 11:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.new_grade = intValue;
				continue;
			case 12:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.new_star_num = intValue;
				continue;
			case 13:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.new_count_score = intValue;
				continue;
			case 14:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.battle_type = intValue;
				continue;
			case 15:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				List<global::WelvoVo.REWARD_ITEM_PROTO> reward = instance.reward;
				if(reward == null) {
					reward = new List<global::WelvoVo.REWARD_ITEM_PROTO>();
				}
				// Field 15 elements are read with the REWARD_ITEM_PROTO overload of Read and
				// appended to reward.
				intValue = source.FieldNumber;
				do {
					List<global::WelvoVo.REWARD_ITEM_PROTO> list2 = reward;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::WelvoVo.REWARD_ITEM_PROTO item = Read((global::WelvoVo.REWARD_ITEM_PROTO)null, source);
					ProtoReader.EndSubItem(subItemToken, source);
					list2.Add(item);
				} while(source.TryReadFieldHeader(intValue));
				continue;
			}
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_FIGHT_END_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes entitID as an unsigned varint on field 1, and killCount and dieCount as signed
	/// varints on fields 2 and 3. Each is skipped when 0.
	/// </summary>
	private static void Write(global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO), instance.GetType());
		}
		// Written with WriteUInt32. Unlike the negative Int32 counts, large values above 2^31 take
		// at most five bytes.
		uint entitID = instance.entitID;
		if(entitID != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(entitID, dest);
		} else {
		}
		int killCount = instance.killCount;
		if(killCount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(killCount, dest);
		} else {
		}
		int dieCount = instance.dieCount;
		if(dieCount != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(dieCount, dest);
		} else {
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the three counters back, and unknown numbers go to extension data. A message with none
	/// of them yields all zeros.
	/// </summary>
	private static global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO Read(global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO instance, ProtoReader source) {
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			uint uintValue;
			switch(field) {
			case 1:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				uintValue = source.ReadUInt32();
				instance.entitID = uintValue;
				continue;
			case 2:
				// Declared under case 2 but also used in case 3. That works because the switch
				// block is one scope and case 3 assigns it before use.
				int intValue;
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.killCount = intValue;
				continue;
			case 3:
				if(instance == null) {
					instance = new global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO();
					ProtoReader.NoteObject(instance, source);
				}
				intValue = source.ReadInt32();
				instance.dieCount = intValue;
				continue;
			}
			if(instance == null) {
				instance = new global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			instance = new global::WelvoVo.FIGHT_SC_KILL_COUNT_PROTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
