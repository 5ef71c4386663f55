/*
 * Serializes a set of login and matching messages with protobuf-net. Each Write emits a message's
 * non-default fields in ascending field-number order, then any stored unknown fields. Each Read
 * consumes field headers until the reader reports the end, filling either a caller-supplied
 * instance or one it creates lazily. Each Read and its matching Write share one wire layout of
 * field numbers and wire types, so a change to either side must be mirrored on the other. Fields
 * missing from the input keep whatever value the instance already held. Unrecognised fields are
 * kept as extension data, so they survive a read followed by a write.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel {

	#region Read LOGIN_CS_LOGIN_VERIFY_PROTO
	/// <summary>
	/// Merges a LOGIN_CS_LOGIN_VERIFY_PROTO from the reader into instance, or into a new object
	/// when instance is null. Fields 1 to 3 are read as strings, and any other field number is kept
	/// as extension data instead of causing a failure.
	/// </summary>
	private static WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO Read(WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop. A
		// repeated field number simply reassigns the member, so the last occurrence in the input
		// wins.
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .open_id
				case 1:
					// The object is created on the first field seen and registered with
					// NoteObject, so the reader's reference tracking knows about it before any
					// value is stored.
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO(), source);
					string open_id = source.ReadString();
					// The null guard keeps an already-set value instead of overwriting it with
					// null.
					if(open_id!=null) instance.open_id = open_id;
				break;
				// .sid
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO(), source);
					string sid = source.ReadString();
					if(sid!=null) instance.sid = sid;
				break;
				// .equipment_id
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO(), source);
					string equipment_id = source.ReadString();
					if(equipment_id!=null) instance.equipment_id = equipment_id;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO(), source);
					// Field numbers this code does not model are buffered on the instance so a
					// later Write can emit them again. Without this step they would be lost in a
					// round trip.
					source.AppendExtensionData(instance);
				break;
			}
		}
		// Empty input yields no field headers, so this step returns a default-valued object
		// instead of null.
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_CS_LOGOUT_PROTO
	/// <summary>
	/// This message has no declared fields, so only extension data captured by an earlier Read is
	/// written. An instance with no such data produces zero bytes.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_CS_LOGOUT_PROTO instance, ProtoWriter dest) {
		// Rejects subclasses. This writer knows only the exact type's fields, so a derived
		// instance is refused here instead of being written without its extra members.
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_CS_LOGOUT_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_LOGOUT_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_CS_LOGOUT_PROTO
	/// <summary>
	/// With no known fields, every header is treated as unknown and appended to extension data,
	/// whatever its number.
	/// </summary>
	private static WelvoVo.LOGIN_CS_LOGOUT_PROTO Read(WelvoVo.LOGIN_CS_LOGOUT_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGOUT_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_LOGOUT_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_CS_SIGN_IN_PROTO
	/// <summary>
	/// Writes userID as field 1 (length-delimited) and flag as field 2 (varint), each only when
	/// non-default. For example, flag = 3 yields the header byte 0x10, that is (2 &lt;&lt; 3) | 0,
	/// followed by 0x03, while flag = 0 writes nothing. A receiver therefore cannot tell zero or
	/// empty apart from absent.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_CS_SIGN_IN_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_CS_SIGN_IN_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_SIGN_IN_PROTO), instance.GetType());

		// .userID
		if(instance.userID != null && instance.userID != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(instance.userID, dest); }

		// .flag
		if(instance.flag != (int)(0)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.flag, dest); }

		// Extension data follows the known fields. Protobuf readers accept fields in any order, so
		// this placement does not affect decoding.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_CS_SIGN_IN_PROTO
	/// <summary>
	/// Mirrors the Write above. The case numbers must match the field numbers used there, or values
	/// land in the wrong members.
	/// </summary>
	private static WelvoVo.LOGIN_CS_SIGN_IN_PROTO Read(WelvoVo.LOGIN_CS_SIGN_IN_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .userID
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_SIGN_IN_PROTO(), source);
					string userID = source.ReadString();
					if(userID!=null) instance.userID = userID;
				break;
				// .flag
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_SIGN_IN_PROTO(), source);
					// A negative flag travels as a ten-byte varint and decodes back to the same
					// negative int.
					instance.flag = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_SIGN_IN_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_CS_SIGN_IN_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_CREATE_PLAYER_PROTO
	/// <summary>
	/// A result of 0 is omitted, so a reader sees 0 whether the sender wrote zero or wrote nothing
	/// at all.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO), instance.GetType());

		// .result
		if(instance.result != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.result, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_CREATE_PLAYER_PROTO
	private static WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO Read(WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .result
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO(), source);
					// Assigned directly without a null guard, because an int32 read cannot yield
					// null.
					instance.result = source.ReadInt32();
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_CREATE_PLAYER_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_GET_CLIENT_VERSION_PROTO
	/// <summary>
	/// A null or empty version skips field 1 entirely. The matching Read never assigns null, so
	/// after a round trip the target keeps whatever version it already held.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO), instance.GetType());

		// .version
		if(instance.version != null && instance.version != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(instance.version, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_GET_CLIENT_VERSION_PROTO
	/// <summary>
	/// Only field 1 is known. A payload containing just that string sets version, and anything else
	/// goes to extension data.
	/// </summary>
	private static WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO Read(WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .version
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO(), source);
					string version = source.ReadString();
					if(version!=null) instance.version = version;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_CLIENT_VERSION_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_GET_GAME_NOTICE_PROTO
	/// <summary>
	/// Like version above, a null or empty notice is not written. A round trip does not distinguish
	/// the two cases.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO), instance.GetType());

		// .notice
		if(instance.notice != null && instance.notice != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(instance.notice, dest); }

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_GET_GAME_NOTICE_PROTO
	/// <summary>
	/// The notice string is stored exactly as read. Any other field number is preserved as
	/// extension data.
	/// </summary>
	private static WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO Read(WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .notice
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO(), source);
					string notice = source.ReadString();
					if(notice!=null) instance.notice = notice;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_GET_GAME_NOTICE_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_HEART_BEAT_RETURN_PROTO
	/// <summary>
	/// Same empty-body shape as the logout message: the output consists only of extension data, if
	/// any exists.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_HEART_BEAT_RETURN_PROTO
	/// <summary>
	/// Accepts any field numbers and keeps them as extension data. An empty input still returns a
	/// fresh object.
	/// </summary>
	private static WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO Read(WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_HEART_BEAT_RETURN_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_LOGIN_ERROR_PROTO
	/// <summary>
	/// No fields are declared, so nothing but previously captured extension data is emitted.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_LOGIN_ERROR_PROTO
	/// <summary>
	/// Every incoming field is unknown to this type and is buffered for a later Write.
	/// </summary>
	private static WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO Read(WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_LOGIN_ERROR_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_SIGN_IN_PROTO
	/// <summary>
	/// Writes up to ten fields in ascending order: five varint ints (result, serverid, createTick,
	/// rolecnt, fightid as fields 1, 5, 7, 8, 9) and five strings (dbid, userid, ser_time,
	/// servername, setting as fields 2, 3, 4, 6, 10). Each is skipped when it is zero, null or
	/// empty. For setting, the header byte is (10 &lt;&lt; 3) | 2 = 0x52.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_SIGN_IN_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_SIGN_IN_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_SIGN_IN_PROTO), instance.GetType());

		// .result
		if(instance.result != (int)(0)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.result, dest); }

		// .dbid
		if(instance.dbid != null && instance.dbid != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(instance.dbid, dest); }

		// .userid
		if(instance.userid != null && instance.userid != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(instance.userid, dest); }

		// .ser_time
		if(instance.ser_time != null && instance.ser_time != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(instance.ser_time, dest); }

		// .serverid
		if(instance.serverid != (int)(0)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.serverid, dest); }

		// .servername
		if(instance.servername != null && instance.servername != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, dest); ProtoWriter.WriteString(instance.servername, dest); }

		// .createTick
		if(instance.createTick != (int)(0)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.createTick, dest); }

		// .rolecnt
		if(instance.rolecnt != (int)(0)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.rolecnt, dest); }

		// .fightid
		if(instance.fightid != (int)(0)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.fightid, dest); }

		// .setting
		if(instance.setting != null && instance.setting != "") { ProtoWriter.WriteFieldHeader(10, WireType.String, dest); ProtoWriter.WriteString(instance.setting, dest); }

		// Unknown fields captured by Read are written after field 10, keeping data that this class
		// does not model.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_SIGN_IN_PROTO
	/// <summary>
	/// Each case must stay paired with the same field and wire type as in the Write above. Swapping
	/// cases 5 and 7, for instance, would silently move serverid into createTick.
	/// </summary>
	private static WelvoVo.LOGIN_SC_SIGN_IN_PROTO Read(WelvoVo.LOGIN_SC_SIGN_IN_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				// .result
				case 1:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					instance.result = source.ReadInt32();
				break;
				// .dbid
				case 2:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					string dbid = source.ReadString();
					if(dbid!=null) instance.dbid = dbid;
				break;
				// .userid
				case 3:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					string userid = source.ReadString();
					if(userid!=null) instance.userid = userid;
				break;
				// .ser_time
				case 4:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					// ser_time is kept as the raw string with no parsing, so its format is
					// whatever the sender produced.
					string ser_time = source.ReadString();
					if(ser_time!=null) instance.ser_time = ser_time;
				break;
				// .serverid
				case 5:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					instance.serverid = source.ReadInt32();
				break;
				// .servername
				case 6:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					string servername = source.ReadString();
					if(servername!=null) instance.servername = servername;
				break;
				// .createTick
				case 7:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					instance.createTick = source.ReadInt32();
				break;
				// .rolecnt
				case 8:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					instance.rolecnt = source.ReadInt32();
				break;
				// .fightid
				case 9:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					instance.fightid = source.ReadInt32();
				break;
				// .setting
				case 10:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					string setting = source.ReadString();
					if(setting!=null) instance.setting = setting;
				break;
				default:
					if(instance == null)
						ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
					source.AppendExtensionData(instance);
				break;
			}
		}
		// A message with all ten fields at their defaults arrives as zero bytes, and this step
		// still returns a usable object.
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_SIGN_IN_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write LOGIN_SC_TICKOUT_PROTO
	/// <summary>
	/// Writes only extension data, so an instance without any produces an empty message.
	/// </summary>
	private static void Write(WelvoVo.LOGIN_SC_TICKOUT_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.LOGIN_SC_TICKOUT_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_SC_TICKOUT_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion

	#region Read LOGIN_SC_TICKOUT_PROTO
	/// <summary>
	/// All fields are treated as unknown and preserved. Empty input returns a newly created object.
	/// </summary>
	private static WelvoVo.LOGIN_SC_TICKOUT_PROTO Read(WelvoVo.LOGIN_SC_TICKOUT_PROTO instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(instance == null)
				ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_TICKOUT_PROTO(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null)
			ProtoReader.NoteObject(instance = new WelvoVo.LOGIN_SC_TICKOUT_PROTO(), source);
		return instance;
	}
	#endregion
	#region Write MATCHING_CS_CONFIRM_PROTO
	/// <summary>
	/// Only extension data is emitted for this message. The subtype check still runs first, so a
	/// derived instance throws before any bytes are written.
	/// </summary>
	private static void Write(WelvoVo.MATCHING_CS_CONFIRM_PROTO instance, ProtoWriter dest) {
		if(instance.GetType()!=typeof(WelvoVo.MATCHING_CS_CONFIRM_PROTO)) ThrowUnexpectedSubtype(typeof(WelvoVo.MATCHING_CS_CONFIRM_PROTO), instance.GetType());

		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
}
