/*
 * Encodes and decodes matching and team messages with protobuf-net, as one Write and one Read
 * overload per message type on a TypeModel. Each Write rejects derived types, emits only fields
 * that differ from their default, and then re-emits any stored extension data. Each Read loops
 * over field headers until the current message ends, creates the instance on the first header when
 * none was passed in, routes known field numbers to their members, and stores every other field as
 * extension data. A Read over zero bytes still returns a new, empty instance. The result message's
 * player list is written and read as length-delimited sub-items through the MatchPlayerInfo
 * overloads of Write and Read.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel {

	#region Read MATCHING_CS_CONFIRM_PROTO
	/// <summary>
	/// This message has no known fields, so every header goes to extension data. A non-null
	/// instance passed in is merged into rather than replaced.
	/// </summary>
	private static WelvoVo.MATCHING_CS_CONFIRM_PROTO Read(WelvoVo.MATCHING_CS_CONFIRM_PROTO instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop.
		while((num = source.ReadFieldHeader()) > 0) {
			// NoteObject registers the new object with the reader before any field data is stored
			// on it.
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_CONFIRM_PROTO(), source);
			// This call consumes the field's value and keeps it on the instance, so an
			// unrecognised field survives a read and write round trip.
			source.AppendExtensionData(instance);
		}
		// An empty payload never enters the loop, so the object is created here and callers never
		// get null back.
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_CONFIRM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_KICK_TEAMMEMBER_PROTO
	/// <summary>
	/// Checks the exact runtime type: a derived instance throws instead of being written as the
	/// base type.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO), instance.GetType());

		// .player_id
		if(instance.player_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.player_id, dest); }

		// Known fields are written first, then the stored unknown fields follow in the order they
		// were kept.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_KICK_TEAMMEMBER_PROTO
	/// <summary>
	/// Fields may arrive in any order. Unknown numbers fall to the default branch, so a newer
	/// sender's extra fields are kept rather than rejected.
	/// </summary>
	private static WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO Read(WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .player_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO(), source);
					// If field 1 appears twice, the later value overwrites the earlier one.
					// Because a player_id of 0 is never written, an absent field leaves the member
					// at 0, which round-trips to the same value.
					instance.player_id = source.ReadInt64();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO(), source);
					// Any field number other than 1 lands here, including a malformed or
					// out-of-range one.
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_QUIT_ROOM_PROTO
	/// <summary>
	/// With no known fields, an instance that has no extension data encodes to zero bytes.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO), instance.GetType());

		// Writing the extension data keeps fields that were read but not understood.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_QUIT_ROOM_PROTO
	/// <summary>
	/// Same shape as the other fieldless readers: every header becomes extension data.
	/// </summary>
	private static WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO Read(WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_QUIT_TEAM_PROTO
	/// <summary>
	/// Only the exact type is accepted. Output holds nothing but extension data.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_QUIT_TEAM_PROTO
	/// <summary>
	/// Fields are kept as extension data only. The returned instance is never null.
	/// </summary>
	private static WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO Read(WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_REFUSE_PROTO
	/// <summary>
	/// Fieldless message: apart from the exact-type check, the output is only stored extension
	/// data.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_REFUSE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_REFUSE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_REFUSE_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_REFUSE_PROTO
	/// <summary>
	/// Merges unknown fields into the given instance or a new one.
	/// </summary>
	private static WelvoVo.MATCHING_CS_REFUSE_PROTO Read(WelvoVo.MATCHING_CS_REFUSE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REFUSE_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REFUSE_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_REPLY_INVITE_PROTO
	/// <summary>
	/// Field 1 is team_id (int64) and field 2 is is_agree (bool), both varint. A false is_agree or
	/// a zero team_id is omitted, so false, 0 and an empty payload all decode to the same defaults.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO), instance.GetType());

		// .team_id
		if(instance.team_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.team_id, dest); }

		// .is_agree
		if(instance.is_agree != default(bool)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteBoolean(instance.is_agree, dest); }

		// Unknown fields are appended after both known ones.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_REPLY_INVITE_PROTO
	/// <summary>
	/// Either field may be absent or repeated. Absent fields keep the instance's current values,
	/// and repeated ones take the last value.
	/// </summary>
	private static WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO Read(WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .team_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO(), source);
					instance.team_id = source.ReadInt64();
				break;
				// .is_agree
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO(), source);
					// ReadBoolean treats any non-zero varint as true.
					instance.is_agree = source.ReadBoolean();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_REQUEST_TEAM_PROTO
	/// <summary>
	/// Only the exact type is written, and the body is limited to extension data.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_REQUEST_TEAM_PROTO
	/// <summary>
	/// All fields are stored as extension data on the given or new instance.
	/// </summary>
	private static WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO Read(WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_TEAM_INVITE_PROTO
	/// <summary>
	/// player_id goes out as field 1 varint only when it is non-zero. For example, 300 becomes
	/// header byte 8, that is (1&lt;&lt;3)|0, followed by 0xAC 0x02.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO), instance.GetType());

		// .player_id
		if(instance.player_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.player_id, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_CS_TEAM_INVITE_PROTO
	/// <summary>
	/// Mirrors the write: field 1 fills player_id, and any other number is kept as extension data.
	/// </summary>
	private static WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO Read(WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .player_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO(), source);
					instance.player_id = source.ReadInt64();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_CS_TEAM_INVITE_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_CONFIRM_PROTO
	/// <summary>
	/// confirm and total are int32 varints, skipped when 0. A negative value is sign-extended to 64
	/// bits on the wire and so takes ten bytes.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_CONFIRM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_CONFIRM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_CONFIRM_PROTO), instance.GetType());

		// .confirm
		if(instance.confirm != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.confirm, dest); }

		// .total
		if(instance.total != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.total, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_CONFIRM_PROTO
	/// <summary>
	/// Reads field 1 into confirm and field 2 into total. Either one missing leaves the instance's
	/// existing value.
	/// </summary>
	private static WelvoVo.MATCHING_SC_CONFIRM_PROTO Read(WelvoVo.MATCHING_SC_CONFIRM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .confirm
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_CONFIRM_PROTO(), source);
					// A repeated field 1 overwrites the earlier value, so the last one wins.
					instance.confirm = source.ReadInt32();
				break;
				// .total
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_CONFIRM_PROTO(), source);
					instance.total = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_CONFIRM_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_CONFIRM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_MATCH_PROTO
	/// <summary>
	/// match_type is written as field 1 only when non-zero, so a 0 is never sent and reads back as
	/// the default.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_MATCH_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_MATCH_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_MATCH_PROTO), instance.GetType());

		// .match_type
		if(instance.match_type != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.match_type, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_MATCH_PROTO
	/// <summary>
	/// Field 1 sets match_type, and anything else is kept as extension data.
	/// </summary>
	private static WelvoVo.MATCHING_SC_MATCH_PROTO Read(WelvoVo.MATCHING_SC_MATCH_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .match_type
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCH_PROTO(), source);
					instance.match_type = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCH_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCH_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_MATCHING_RESULT_PROTO
	/// <summary>
	/// Each list element is written as a separate field-1 entry, not packed. A null list or an
	/// empty list writes nothing.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO), instance.GetType());

		// .playerInfo
		if(instance.playerInfo != null)
			foreach(var item in instance.playerInfo) {
				// WireType.String marks the entry as length-delimited, which nested messages need.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// The token tracks where the length prefix goes. EndSubItem fills in the size once
				// the nested Write has finished.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// Calls the MatchPlayerInfo overload, which writes the element's own fields inside
				// this sub-item.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

		// Extension data follows all list entries.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_MATCHING_RESULT_PROTO
	/// <summary>
	/// Field 1 entries are nested MatchPlayerInfo messages. Unknown fields go to extension data.
	/// </summary>
	private static WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO Read(WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .playerInfo
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO(), source);
					// Starts from the instance's current list, so when merging, entries are added
					// after any already there and duplicates are kept.
					var playerInfo = instance.playerInfo;
					if(playerInfo == null) playerInfo = new System.Collections.Generic.List<WelvoVo.MatchPlayerInfo>();
					// Saves the field number so the loop below continues only while the next
					// header repeats the same field.
					int fieldNumber = source.FieldNumber;
					// Consecutive field-1 entries are read in one pass. With three in a row the
					// body runs three times. If another field sits between them, the loop exits,
					// the outer switch handles that field, and later field-1 entries re-enter this
					// case.
					do {
						// StartSubItem limits the reader to this entry's length prefix, so the
						// nested Read stops at the entry's end instead of reading into the parent.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read create a fresh MatchPlayerInfo for
						// each entry.
						var item = Read((WelvoVo.MatchPlayerInfo)null, source);
						ProtoReader.EndSubItem(token, source);
						playerInfo.Add(item);

					} while(source.TryReadFieldHeader(fieldNumber));
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_QUIT_TEAM_PROTO
	/// <summary>
	/// Only the exact type is written, and the body holds nothing but extension data.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_QUIT_TEAM_PROTO
	/// <summary>
	/// Every header is stored as extension data. An empty payload still yields an instance.
	/// </summary>
	private static WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO Read(WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_QUIT_TEAM_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_REMATCHING_PROTO
	/// <summary>
	/// Fieldless message: the exact-type check, then only extension data.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_REMATCHING_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_REMATCHING_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_REMATCHING_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_REMATCHING_PROTO
	/// <summary>
	/// Unknown fields are merged into the given or new instance.
	/// </summary>
	private static WelvoVo.MATCHING_SC_REMATCHING_PROTO Read(WelvoVo.MATCHING_SC_REMATCHING_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_REMATCHING_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_REMATCHING_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_STOP_MATCH_PROTO
	/// <summary>
	/// Encodes to zero bytes unless extension data was kept from an earlier read.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_STOP_MATCH_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_STOP_MATCH_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_STOP_MATCH_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_STOP_MATCH_PROTO
	/// <summary>
	/// All fields are treated as unknown and preserved on the instance.
	/// </summary>
	private static WelvoVo.MATCHING_SC_STOP_MATCH_PROTO Read(WelvoVo.MATCHING_SC_STOP_MATCH_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_STOP_MATCH_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_STOP_MATCH_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_SC_TEAM_INVITE_PROTO
	/// <summary>
	/// team_id is field 1 varint. name is field 2 length-delimited and is skipped when null or
	/// empty, so a receiver cannot tell an empty name from a missing one.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO), instance.GetType());

		// .team_id
		if(instance.team_id != (long)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.team_id, dest); }

		// .name
		if(instance.name != null && instance.name != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(instance.name, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read MATCHING_SC_TEAM_INVITE_PROTO
	/// <summary>
	/// Field 1 sets team_id and field 2 sets name. Absent fields keep the instance's current
	/// values.
	/// </summary>
	private static WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO Read(WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .team_id
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO(), source);
					instance.team_id = source.ReadInt64();
				break;
				// .name
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO(), source);
					// The null check means a null from ReadString leaves the existing name in
					// place rather than clearing it.
					string name = source.ReadString();
					if(name!=null) instance.name = name;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO(), source);
		return instance;
	}
	#endregion
}
