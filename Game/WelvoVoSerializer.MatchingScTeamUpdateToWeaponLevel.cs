/*
 * Hand-written protobuf-net encoding and decoding for a group of WelvoVo message types, with one
 * Write and one Read overload per type. The right overload is chosen by the static type of the
 * instance argument. Each Write checks the exact runtime type and emits the known fields in
 * ascending field-number order, skipping any value equal to its default (zero, false, or a null or
 * empty string). It then re-emits any stored extension data. Each Read loops over field headers
 * until the message ends, creates the instance when it first needs it, assigns fields by number,
 * and keeps unrecognised fields as extension data. MATCHING_SC_TEAM_UPDATE_PROTO is the only type
 * here that nests another: its Write and Read call the member-data overloads once per list
 * element, inside sub-item brackets.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel {
	#region Write MATCHING_SC_TEAM_UPDATE_MEMBER_DATA
	/// <summary>
	/// Writes the six member fields, each only when it differs from its default, so the encoded
	/// size shrinks with every zero or empty value. For example, player_id 0, name "A" and
	/// is_leader true produce only fields 2 and 6; a reader then leaves player_id, skin_id, grade
	/// and star at 0. The instance must be non-null, because the first line calls GetType on it.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA instance, ProtoWriter dest) {
		// The exact-type check passes a derived type to ThrowUnexpectedSubtype instead of encoding
		// it. This method knows only the six base fields, so any extra state on a subclass would
		// otherwise be dropped without notice.
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA), instance.GetType());

		// .player_id
		if(instance.player_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.player_id, dest); }

		// .name
		if(instance.name != null && instance.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(instance.name, dest); }

		// .skin_id
		if(instance.skin_id != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.skin_id, dest); }

		// .grade
		if(instance.grade != (int)(0)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.grade, dest); }

		// .star
		if(instance.star != (int)(0)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.star, dest); }

		// .is_leader
		if(instance.is_leader != default(bool)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteBoolean(instance.is_leader, dest); }

		// Runs after all known fields, so values that an earlier Read kept under unmapped field
		// numbers are written back out. This lets an object survive a read and write round trip
		// without losing fields this class does not map.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_TEAM_UPDATE_MEMBER_DATA
	/// <summary>
	/// When instance is null, a new object is created on the first field (or at the end); otherwise
	/// fields are merged into the given object. Fields present on the wire overwrite existing
	/// values, and absent fields keep whatever the object already held. The return value is the
	/// object that was filled, which callers must use when they passed null.
	/// </summary>
	private static WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA Read(WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item ends, so the loop stops
		// at the enclosing boundary rather than at the end of the whole stream.
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .player_id
				case 1:
					// The same lazy-creation guard appears in every case, because any field number
					// may arrive first. NoteObject registers the new object with the reader before
					// any field is assigned to it.
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					// Read as a signed 64-bit varint to match WriteInt64 in Write; a negative id
					// takes the full ten varint bytes on the wire.
					instance.player_id = source.ReadInt64();
				break;
				// .name
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					// ReadString consumes the length-delimited payload, and the result replaces
					// name only when it is non-null, so a null result leaves the previous value in
					// place.
					string name = source.ReadString();
					if(name!=null) instance.name = name;
				break;
				// .skin_id
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					instance.skin_id = source.ReadInt32();
				break;
				// .grade
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					instance.grade = source.ReadInt32();
				break;
				// .star
				case 5:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					instance.star = source.ReadInt32();
				break;
				// .is_leader
				case 6:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					// Any non-zero varint decodes as true. Write sends field 6 only for true, so
					// an absent field leaves is_leader false on a fresh object.
					instance.is_leader = source.ReadBoolean();
				break;
				// Field numbers this class does not map, such as 7 here, are kept as extension
				// data on the instance instead of being skipped. The instance is created first so
				// there is an object to hold them, and Write re-emits them later.
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		// A message with no fields at all, for example an empty nested member entry, still
		// produces a fresh object with every field at its default, so Read never returns null.
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_TEAM_UPDATE_PROTO
	/// <summary>
	/// Each list element becomes its own field 1 entry with a length prefix; the list is not
	/// packed. A null list and an empty list both write nothing, and the reader cannot tell them
	/// apart.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO), instance.GetType());

		// .team_members
		if(instance.team_members != null)
			foreach(var item in instance.team_members) {
				// The order matters: field header, then StartSubItem, then the nested Write, then
				// EndSubItem with the same token. The token lets the writer complete the length
				// prefix of the nested message once its bytes are known.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_TEAM_UPDATE_PROTO
	/// <summary>
	/// Reads team members into the list, creating the outer message lazily as the member-data Read
	/// does. Unknown fields are kept as extension data.
	/// </summary>
	private static WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO Read(WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .team_members
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO(), source);
					// An existing list on the instance is appended to, not cleared, so merging
					// into a populated instance adds members after the ones already present.
					var team_members = instance.team_members;
					if(team_members == null) team_members = new System.Collections.Generic.List<WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA>();
					// The current field number (1) is captured so that the loop below can consume
					// consecutive repeated entries without going back through the outer switch.
					int fieldNumber = source.FieldNumber;
					// A do-while is used because the outer loop has already read the first header.
					// TryReadFieldHeader consumes the next header only when it matches
					// fieldNumber, and otherwise leaves it for the outer loop. For example, the
					// wire sequence 1,1,1,5 appends three members here, and field 5 then goes to
					// the default case.
					do {
						SubItemToken token = ProtoReader.StartSubItem(source);
						// The typed null cast selects the member-data overload and forces a new
						// object for every element. Because of this, list entries never share or
						// merge state.
						var item = Read((WelvoVo.MATCHING_SC_TEAM_UPDATE_MEMBER_DATA)null, source);
						// EndSubItem must pair with the token from StartSubItem. It checks that
						// the nested Read stopped exactly at the sub-item's end before the item is
						// added.
						ProtoReader.EndSubItem(token, source);
						team_members.Add(item);
					} while(source.TryReadFieldHeader(fieldNumber));
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MatchPlayerInfo
	/// <summary>
	/// Unlike the signed types elsewhere, roomId and level are unsigned varints, so they never pay
	/// the ten-byte cost of a negative value. roleSID and name are strings, skipped when null or
	/// empty.
	/// </summary>
	private static void Write(WelvoVo.MatchPlayerInfo instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MatchPlayerInfo)) ThrowUnexpectedSubtype(typeof(WelvoVo.MatchPlayerInfo), instance.GetType());

		// .roleSID
		if(instance.roleSID != null && instance.roleSID != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(instance.roleSID, dest); }

		// .roomId
		if(instance.roomId != (ulong)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt64(instance.roomId, dest); }

		// .name
		if(instance.name != null && instance.name != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(instance.name, dest); }

		// .level
		if(instance.level != (uint)(0)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteUInt32(instance.level, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MatchPlayerInfo
	/// <summary>
	/// Merges or creates a MatchPlayerInfo in the same way as the other Read overloads. The string
	/// cases keep a previous value whenever ReadString yields null.
	/// </summary>
	private static WelvoVo.MatchPlayerInfo Read(WelvoVo.MatchPlayerInfo instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .roleSID
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
					string roleSID = source.ReadString();
					if(roleSID!=null) instance.roleSID = roleSID;
				break;
				// .roomId
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
					// Decoded as an unsigned 64-bit varint to match WriteUInt64. A roomId of 0 is
					// never written, so it reads back only as the field's default.
					instance.roomId = source.ReadUInt64();
				break;
				// .name
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
					string name = source.ReadString();
					if(name!=null) instance.name = name;
				break;
				// .level
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
					instance.level = source.ReadUInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MatchPlayerInfo(), source);
		return instance;
	}
	#endregion
	#region Write Package
	/// <summary>
	/// Writes the two int32 fields. A negative protoid or session is sign-extended as an int32
	/// varint and costs ten bytes, while small positive values fit in one byte after the one-byte
	/// tag.
	/// </summary>
	private static void Write(WelvoVo.Package instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.Package)) ThrowUnexpectedSubtype(typeof(WelvoVo.Package), instance.GetType());

		// .protoid
		if(instance.protoid != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.protoid, dest); }

		// .session
		if(instance.session != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.session, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read Package
	/// <summary>
	/// Decodes protoid and session. When neither field is present, the returned Package has both at
	/// 0, just like one whose values were 0 when written.
	/// </summary>
	private static WelvoVo.Package Read(WelvoVo.Package instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .protoid
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.Package(), source);
					instance.protoid = source.ReadInt32();
				break;
				// .session
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.Package(), source);
					instance.session = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.Package(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.Package(), source);
		return instance;
	}
	#endregion
	#region Write PLAYER_INFO_PROTO
	/// <summary>
	/// Nine fields, in field-number order: seven signed integers and two strings (name as field 2,
	/// desc as field 9). Each is skipped at its default, so a player with only an id set encodes as
	/// a single tag and varint.
	/// </summary>
	private static void Write(WelvoVo.PLAYER_INFO_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.PLAYER_INFO_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.PLAYER_INFO_PROTO), instance.GetType());

		// .player_id
		if(instance.player_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.player_id, dest); }

		// .name
		if(instance.name != null && instance.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(instance.name, dest); }

		// .negative_energy
		if(instance.negative_energy != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.negative_energy, dest); }

		// .icon
		if(instance.icon != (int)(0)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.icon, dest); }

		// .level
		if(instance.level != (int)(0)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.level, dest); }

		// .model_id
		if(instance.model_id != (int)(0)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.model_id, dest); }

		// .single_grade
		if(instance.single_grade != (int)(0)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.single_grade, dest); }

		// .single_star_num
		if(instance.single_star_num != (int)(0)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.single_star_num, dest); }

		// .desc
		if(instance.desc != null && instance.desc != "") { ProtoWriter.WriteFieldHeader(9, WireType.String, dest); ProtoWriter.WriteString(instance.desc, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read PLAYER_INFO_PROTO
	/// <summary>
	/// Merges the nine player fields by number. Unknown numbers go to extension data, and repeated
	/// occurrences of the same field keep the last value read.
	/// </summary>
	private static WelvoVo.PLAYER_INFO_PROTO Read(WelvoVo.PLAYER_INFO_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .player_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.player_id = source.ReadInt64();
				break;
				// .name
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					string name = source.ReadString();
					if(name!=null) instance.name = name;
				break;
				// .negative_energy
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.negative_energy = source.ReadInt32();
				break;
				// .icon
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.icon = source.ReadInt32();
				break;
				// .level
				case 5:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.level = source.ReadInt32();
				break;
				// .model_id
				case 6:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.model_id = source.ReadInt32();
				break;
				// .single_grade
				case 7:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.single_grade = source.ReadInt32();
				break;
				// .single_star_num
				case 8:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					instance.single_star_num = source.ReadInt32();
				break;
				// .desc
				case 9:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					string desc = source.ReadString();
					if(desc!=null) instance.desc = desc;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.PLAYER_INFO_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write posInfo
	/// <summary>
	/// entity_id is unsigned, while x and y are signed int32 varints. A negative coordinate
	/// therefore costs ten bytes. A position at x = 0, y = 0 writes no coordinate fields at all,
	/// and a fresh object read back from it has 0 for both.
	/// </summary>
	private static void Write(WelvoVo.posInfo instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.posInfo)) ThrowUnexpectedSubtype(typeof(WelvoVo.posInfo), instance.GetType());

		// .entity_id
		if(instance.entity_id != (uint)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(instance.entity_id, dest); }

		// .x
		if(instance.x != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.x, dest); }

		// .y
		if(instance.y != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.y, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read posInfo
	/// <summary>
	/// Because absent fields are not reset, merging into an existing posInfo that holds x = 5 from
	/// a message without field 2 leaves x at 5. Pass null when a clean position is needed.
	/// </summary>
	private static WelvoVo.posInfo Read(WelvoVo.posInfo instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .entity_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.posInfo(), source);
					instance.entity_id = source.ReadUInt32();
				break;
				// .x
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.posInfo(), source);
					instance.x = source.ReadInt32();
				break;
				// .y
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.posInfo(), source);
					instance.y = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.posInfo(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.posInfo(), source);
		return instance;
	}
	#endregion
	#region Write RELATION_FRESH_DATA_PROTO
	/// <summary>
	/// in_fight, is_online and has_flag_box are int32 values, not booleans, so any non-zero value
	/// is sent as is and 0 is omitted. The reader of a fresh object sees an absent flag as 0.
	/// </summary>
	private static void Write(WelvoVo.RELATION_FRESH_DATA_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.RELATION_FRESH_DATA_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.RELATION_FRESH_DATA_PROTO), instance.GetType());

		// .player_id
		if(instance.player_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.player_id, dest); }

		// .in_fight
		if(instance.in_fight != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.in_fight, dest); }

		// .is_online
		if(instance.is_online != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.is_online, dest); }

		// .model_id
		if(instance.model_id != (int)(0)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.model_id, dest); }

		// .single_grade
		if(instance.single_grade != (int)(0)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.single_grade, dest); }

		// .single_star_num
		if(instance.single_star_num != (int)(0)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.single_star_num, dest); }

		// .desc
		if(instance.desc != null && instance.desc != "") { ProtoWriter.WriteFieldHeader(7, WireType.String, dest); ProtoWriter.WriteString(instance.desc, dest); }

		// .has_flag_box
		if(instance.has_flag_box != (int)(0)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.has_flag_box, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read RELATION_FRESH_DATA_PROTO
	/// <summary>
	/// Decodes the eight relation fields by number, with desc as the one string (field 7). Unknown
	/// numbers are preserved as extension data for the next Write.
	/// </summary>
	private static WelvoVo.RELATION_FRESH_DATA_PROTO Read(WelvoVo.RELATION_FRESH_DATA_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .player_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.player_id = source.ReadInt64();
				break;
				// .in_fight
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.in_fight = source.ReadInt32();
				break;
				// .is_online
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.is_online = source.ReadInt32();
				break;
				// .model_id
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.model_id = source.ReadInt32();
				break;
				// .single_grade
				case 5:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.single_grade = source.ReadInt32();
				break;
				// .single_star_num
				case 6:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.single_star_num = source.ReadInt32();
				break;
				// .desc
				case 7:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					string desc = source.ReadString();
					if(desc!=null) instance.desc = desc;
				break;
				// .has_flag_box
				case 8:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					instance.has_flag_box = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.RELATION_FRESH_DATA_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write REWARD_INFO_PROTO
	/// <summary>
	/// Two int32 fields: id as field 1 and num as field 2. This layout is identical to
	/// REWARD_ITEM_PROTO, so the encoded bytes of one are readable as the other.
	/// </summary>
	private static void Write(WelvoVo.REWARD_INFO_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.REWARD_INFO_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.REWARD_INFO_PROTO), instance.GetType());

		// .id
		if(instance.id != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.id, dest); }

		// .num
		if(instance.num != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.num, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read REWARD_INFO_PROTO
	/// <summary>
	/// Decodes id and num. An empty message yields an object with both at 0.
	/// </summary>
	private static WelvoVo.REWARD_INFO_PROTO Read(WelvoVo.REWARD_INFO_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_INFO_PROTO(), source);
					instance.id = source.ReadInt32();
				break;
				// .num
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_INFO_PROTO(), source);
					instance.num = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_INFO_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.REWARD_INFO_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write REWARD_ITEM_PROTO
	/// <summary>
	/// Same field numbers and wire types as REWARD_INFO_PROTO. Each value is skipped when 0.
	/// </summary>
	private static void Write(WelvoVo.REWARD_ITEM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.REWARD_ITEM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.REWARD_ITEM_PROTO), instance.GetType());

		// .id
		if(instance.id != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.id, dest); }

		// .num
		if(instance.num != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.num, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read REWARD_ITEM_PROTO
	/// <summary>
	/// Mirrors the REWARD_INFO_PROTO Read, with lazy creation and extension data kept for unknown
	/// numbers.
	/// </summary>
	private static WelvoVo.REWARD_ITEM_PROTO Read(WelvoVo.REWARD_ITEM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_ITEM_PROTO(), source);
					instance.id = source.ReadInt32();
				break;
				// .num
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_ITEM_PROTO(), source);
					instance.num = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.REWARD_ITEM_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.REWARD_ITEM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write SEAZON_DATA_PROTO
	/// <summary>
	/// Ten int32 statistics written in order 1 through 10. Even field 10 still takes a one-byte
	/// tag: (10 &lt;&lt; 3) | 0 = 80, which is below 128.
	/// </summary>
	private static void Write(WelvoVo.SEAZON_DATA_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.SEAZON_DATA_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.SEAZON_DATA_PROTO), instance.GetType());

		// .seazon_num
		if(instance.seazon_num != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.seazon_num, dest); }

		// .grade
		if(instance.grade != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.grade, dest); }

		// .star
		if(instance.star != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.star, dest); }

		// .win_num
		if(instance.win_num != (int)(0)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.win_num, dest); }

		// .game_num
		if(instance.game_num != (int)(0)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.game_num, dest); }

		// .kill_count
		if(instance.kill_count != (int)(0)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.kill_count, dest); }

		// .max_kill
		if(instance.max_kill != (int)(0)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.max_kill, dest); }

		// .max_point
		if(instance.max_point != (int)(0)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.max_point, dest); }

		// .continue_kill_num
		if(instance.continue_kill_num != (int)(0)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.continue_kill_num, dest); }

		// .admire_num
		if(instance.admire_num != (int)(0)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.admire_num, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read SEAZON_DATA_PROTO
	/// <summary>
	/// Reads the ten statistic fields. Any counter missing from the message keeps its prior value
	/// when merging, or 0 on a fresh object.
	/// </summary>
	private static WelvoVo.SEAZON_DATA_PROTO Read(WelvoVo.SEAZON_DATA_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .seazon_num
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.seazon_num = source.ReadInt32();
				break;
				// .grade
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.grade = source.ReadInt32();
				break;
				// .star
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.star = source.ReadInt32();
				break;
				// .win_num
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.win_num = source.ReadInt32();
				break;
				// .game_num
				case 5:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.game_num = source.ReadInt32();
				break;
				// .kill_count
				case 6:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.kill_count = source.ReadInt32();
				break;
				// .max_kill
				case 7:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.max_kill = source.ReadInt32();
				break;
				// .max_point
				case 8:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.max_point = source.ReadInt32();
				break;
				// .continue_kill_num
				case 9:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.continue_kill_num = source.ReadInt32();
				break;
				// .admire_num
				case 10:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					instance.admire_num = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_DATA_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write SEAZON_HONOR_PROTO
	/// <summary>
	/// honor_id as field 1 and num as field 2, both int32, each omitted at 0.
	/// </summary>
	private static void Write(WelvoVo.SEAZON_HONOR_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.SEAZON_HONOR_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.SEAZON_HONOR_PROTO), instance.GetType());

		// .honor_id
		if(instance.honor_id != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.honor_id, dest); }

		// .num
		if(instance.num != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.num, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read SEAZON_HONOR_PROTO
	/// <summary>
	/// Decodes honor_id and num, creating the object on the first field or at the end when the
	/// message is empty.
	/// </summary>
	private static WelvoVo.SEAZON_HONOR_PROTO Read(WelvoVo.SEAZON_HONOR_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .honor_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_HONOR_PROTO(), source);
					instance.honor_id = source.ReadInt32();
				break;
				// .num
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_HONOR_PROTO(), source);
					instance.num = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_HONOR_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.SEAZON_HONOR_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write TASK_DATA_PROTO
	/// <summary>
	/// task_id, cur_num and state as int32 fields 1 to 3. A state of 0 is never sent, so the
	/// receiver can only infer it as the default.
	/// </summary>
	private static void Write(WelvoVo.TASK_DATA_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.TASK_DATA_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.TASK_DATA_PROTO), instance.GetType());

		// .task_id
		if(instance.task_id != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.task_id, dest); }

		// .cur_num
		if(instance.cur_num != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.cur_num, dest); }

		// .state
		if(instance.state != (int)(0)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.state, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read TASK_DATA_PROTO
	/// <summary>
	/// Reads the three task fields by number. Unknown numbers are kept as extension data instead of
	/// being lost.
	/// </summary>
	private static WelvoVo.TASK_DATA_PROTO Read(WelvoVo.TASK_DATA_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .task_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.TASK_DATA_PROTO(), source);
					instance.task_id = source.ReadInt32();
				break;
				// .cur_num
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.TASK_DATA_PROTO(), source);
					instance.cur_num = source.ReadInt32();
				break;
				// .state
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.TASK_DATA_PROTO(), source);
					instance.state = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.TASK_DATA_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.TASK_DATA_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write WEAPON_LEVEL_PROTO
	/// <summary>
	/// weapon_id as field 1 and weapon_level as field 2, both int32. A level of 0 is omitted like
	/// every other default in this class.
	/// </summary>
	private static void Write(WelvoVo.WEAPON_LEVEL_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.WEAPON_LEVEL_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.WEAPON_LEVEL_PROTO), instance.GetType());

		// .weapon_id
		if(instance.weapon_id != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.weapon_id, dest); }

		// .weapon_level
		if(instance.weapon_level != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.weapon_level, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read WEAPON_LEVEL_PROTO
	/// <summary>
	/// Decodes the weapon pair. Merging into an existing object updates only the fields present on
	/// the wire.
	/// </summary>
	private static WelvoVo.WEAPON_LEVEL_PROTO Read(WelvoVo.WEAPON_LEVEL_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .weapon_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.WEAPON_LEVEL_PROTO(), source);
					instance.weapon_id = source.ReadInt32();
				break;
				// .weapon_level
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.WEAPON_LEVEL_PROTO(), source);
					instance.weapon_level = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.WEAPON_LEVEL_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.WEAPON_LEVEL_PROTO(), source);
		return instance;
	}
	#endregion
}
