/*
 * Converts several fight message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, inside a TypeModel subclass. Each Write rejects subclasses and
 * emits members in ascending field-number order, skipping any member that still holds its default
 * (0, or a null or empty string). It then appends whatever unknown fields the object kept from an
 * earlier read. Each Read loops over field headers until the message ends, creates the target on
 * demand, assigns members by field number and keeps unrecognised fields as extension data so a
 * later Write sends them again. Field numbers and wire types must match between a type's Write and
 * its Read, or round trips silently lose or misplace values.
 */
using System;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Writes the eight numeric members as varint fields 1 to 8. An instance whose members are all
    /// 0 and that holds no extension data produces zero bytes, which Read turns back into a default
    /// instance.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_CS_USE_SKILL_PROTO obj, ProtoBuf.ProtoWriter dest) {
		// The comparison is on the exact runtime type, so an instance of a derived class throws
		// here rather than being written with only the base members.
		if(obj.GetType() != typeof(WelvoVo.FIGHT_CS_USE_SKILL_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_CS_USE_SKILL_PROTO), obj.GetType());
		{ // skillID
			int tmp30 = obj.skillID;
			// A zero value is left out because an absent field reads back as the default. For
			// example, skillID 150 is written as tag byte 0x08 ((1 << 3) | 0 for varint) followed
			// by 0x96 0x01.
			if(tmp30 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				// A negative int32 written as a varint is sign-extended to 64 bits and takes ten
				// bytes, so values such as x = -1 cost far more on the wire than small positive
				// ones.
				ProtoBuf.ProtoWriter.WriteInt32(tmp30, dest);
			}
		}
		{ // target
			uint tmp34 = obj.target;
			if(tmp34 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				// target is unsigned and goes through WriteUInt32, so values above int.MaxValue
				// stay positive on the wire. Its tag byte is 0x10 ((2 << 3) | 0).
				ProtoBuf.ProtoWriter.WriteUInt32(tmp34, dest);
			}
		}
		{ // x
			int tmp36 = obj.x;
			if(tmp36 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp36, dest);
			}
		}
		{ // y
			int tmp38 = obj.y;
			if(tmp38 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp38, dest);
			}
		}
		{ // clientParam1
			int tmp40 = obj.clientParam1;
			if(tmp40 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
			}
		}
		{ // clientParam2
			int tmp42 = obj.clientParam2;
			if(tmp42 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp42, dest);
			}
		}
		{ // clientParam3
			int tmp44 = obj.clientParam3;
			if(tmp44 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp44, dest);
			}
		}
		{ // clientParam4
			int tmp46 = obj.clientParam4;
			if(tmp46 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp46, dest);
			}
		}
		// Sends fields that an earlier Read stored on this object because no case handled them.
		// They come after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fields may arrive in any order, and the loop ends when ReadFieldHeader returns 0 at the end
    /// of the message. When obj is passed in non-null, members missing from the stream keep their
    /// current values. A member that the writer left out because it was 0 therefore does not reset
    /// a nonzero value already in obj.
    /// </summary>
    private static WelvoVo.FIGHT_CS_USE_SKILL_PROTO Read(WelvoVo.FIGHT_CS_USE_SKILL_PROTO obj, ProtoBuf.ProtoReader source) {
        int num;
        // If a field number appears more than once, each occurrence overwrites the member, so the
        // last value read wins.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        // The instance is created only when the first field arrives and is
                        // registered with NoteObject so the reader can track it. Every case
                        // repeats this check because any field can come first.
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.skillID = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.target = source.ReadUInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.x = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.y = source.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.clientParam1 = source.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.clientParam2 = source.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.clientParam3 = source.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        obj.clientParam4 = source.ReadInt32();
                        break;
                    }
                // A field number with no case is copied into obj's extension data instead of being
                // dropped. This keeps the reader positioned at the next header and lets Write send
                // the field again later.
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// An empty message never enters the loop, so a default instance is created here. As a
		// result Read never returns null.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_CS_USE_SKILL_PROTO(), source);
		return obj;
    }


    /// <summary>
    /// Writes entityID as an unsigned varint in field 1 and kill, dead and deadTime as signed
    /// varints in fields 2 to 4.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_END_DATA obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_END_DATA)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_END_DATA), obj.GetType());
		{ // entityID
			uint tmp8 = obj.entityID;
			// An entityID of 0 is never sent, so a reader cannot tell 0 apart from a missing
			// entity.
			if(tmp8 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32(tmp8, dest);
			}
		}
		{ // kill
			int tmp10 = obj.kill;
			if(tmp10 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp10, dest);
			}
		}
		{ // dead
			int tmp12 = obj.dead;
			if(tmp12 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp12, dest);
			}
		}
		{ // deadTime
			int tmp14 = obj.deadTime;
			if(tmp14 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp14, dest);
			}
		}
		// Unknown fields kept from an earlier read follow the four known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses the same numbering as the Write above: 1 is entityID, 2 kill, 3 dead, 4 deadTime.
    /// Renumbering one side without the other puts values into the wrong members.
    /// </summary>
    private static WelvoVo.FIGHT_END_DATA Read(WelvoVo.FIGHT_END_DATA obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
                        obj.entityID = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
                        obj.kill = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
                        obj.dead = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
                        obj.deadTime = source.ReadInt32();
                        break;
                    }
                // Any field number other than 1 to 4 is kept as extension data.
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// Creates a default instance for an empty message, so the caller always gets an object
		// back.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_END_DATA(), source);
		return obj;
    }


    /// <summary>
    /// Writes two varint fields: the unsigned targetID as field 1 and the signed bulletID as field
    /// 2.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA), obj.GetType());
		{ // targetID
			uint tmp16 = obj.targetID;
			// A targetID of 0 is left out and reads back as 0 through the default, so the two
			// cases look the same after a round trip.
			if(tmp16 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32(tmp16, dest);
			}
		}
		{ // bulletID
			int tmp18 = obj.bulletID;
			if(tmp18 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp18, dest);
			}
		}
		// Extension data goes last, after field 2.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 into targetID and field 2 into bulletID. Anything else becomes extension data.
    /// </summary>
    private static WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA Read(WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA(), source);
                        obj.targetID = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA(), source);
                        obj.bulletID = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// Handles the empty message, which holds neither field.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA(), source);
		return obj;
    }


    /// <summary>
    /// Writes fourteen members in field order. player_id is an int64 varint, name and honour are
    /// length-delimited strings, and the rest are int32 varints in fields 3 to 13.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_RESULT_DATA obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_RESULT_DATA)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_RESULT_DATA), obj.GetType());
		{ // player_id
			long tmp48 = obj.player_id;
			// The comparison uses a long 0, and WriteInt64 carries the full 64-bit range. A
			// negative id still takes ten bytes as a varint.
			if(tmp48 != (long)0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(tmp48, dest);
			}
		}
		{ // name
			string tmp52 = obj.name;
			// Both null and empty strings are left out. A non-empty name is written as tag 0x12
			// ((2 << 3) | 2), then a length prefix, then the UTF-8 bytes; for example "abc"
			// becomes 0x12 0x03 followed by three bytes.
			if(tmp52 != null && tmp52 != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp52, dest);
			}
		}
		{ // model_id
			int tmp54 = obj.model_id;
			if(tmp54 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp54, dest);
			}
		}
		{ // weapon
			int tmp56 = obj.weapon;
			if(tmp56 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp56, dest);
			}
		}
		{ // rank
			int tmp58 = obj.rank;
			if(tmp58 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp58, dest);
			}
		}
		{ // kill
			int tmp60 = obj.kill;
			if(tmp60 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp60, dest);
			}
		}
		{ // dead
			int tmp62 = obj.dead;
			if(tmp62 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp62, dest);
			}
		}
		{ // point
			int tmp64 = obj.point;
			if(tmp64 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp64, dest);
			}
		}
		{ // comp_rune
			int tmp66 = obj.comp_rune;
			if(tmp66 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp66, dest);
			}
		}
		{ // rune1
			int tmp68 = obj.rune1;
			if(tmp68 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp68, dest);
			}
		}
		{ // rune2
			int tmp70 = obj.rune2;
			if(tmp70 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp70, dest);
			}
		}
		{ // rune3
			int tmp72 = obj.rune3;
			if(tmp72 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp72, dest);
			}
		}
		{ // big_pi
			int tmp74 = obj.big_pi;
			if(tmp74 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp74, dest);
			}
		}
		{ // honour
			string tmp78 = obj.honour;
			// honour uses field 14 with tag (14 << 3) | 2 = 114 (0x72). This still fits in one
			// byte, because every field number below 16 has a single-byte tag.
			if(tmp78 != null && tmp78 != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp78, dest);
			}
		}
		// Unknown fields from an earlier read follow field 14.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The reader's numbering must stay in step with the Write above. For example, field 9 lands in
    /// comp_rune and fields 10 to 12 in rune1 to rune3.
    /// </summary>
    private static WelvoVo.FIGHT_RESULT_DATA Read(WelvoVo.FIGHT_RESULT_DATA obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.player_id = source.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        string tmp52 = source.ReadString();
                        // A null result leaves the existing name in place, so when reading into an
                        // existing object the previous name survives. A zero-length string on the
                        // wire is assigned as an empty string.
                        if(tmp52 != null) obj.name = tmp52;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.model_id = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.weapon = source.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.rank = source.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.kill = source.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.dead = source.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.point = source.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.comp_rune = source.ReadInt32();
                        break;
                    }
                case 10:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.rune1 = source.ReadInt32();
                        break;
                    }
                case 11:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.rune2 = source.ReadInt32();
                        break;
                    }
                case 12:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.rune3 = source.ReadInt32();
                        break;
                    }
                case 13:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        obj.big_pi = source.ReadInt32();
                        break;
                    }
                case 14:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        string tmp78 = source.ReadString();
                        // Uses the same null rule as name: a null result keeps the honour value
                        // obj already had.
                        if(tmp78 != null) obj.honour = tmp78;
                        break;
                    }
                // Field numbers above 14, or any number with no case, are kept as extension data.
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// An empty message still produces a FIGHT_RESULT_DATA whose members are all defaults.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_RESULT_DATA(), source);
		return obj;
    }


    /// <summary>
    /// Writes dser as field 1 and index as field 2. Both are signed int32 varints.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_BE_DS_PROTO obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_SC_BE_DS_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_BE_DS_PROTO), obj.GetType());
		{ // dser
			int tmp20 = obj.dser;
			if(tmp20 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp20, dest);
			}
		}
		{ // index
			// An index of 0 is never sent, so after reading, index 0 and a missing index are
			// indistinguishable.
			int tmp22 = obj.index;
			if(tmp22 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp22, dest);
			}
		}
		// Appends extension data after the two known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 into dser and field 2 into index. Every other field number becomes extension
    /// data.
    /// </summary>
    private static WelvoVo.FIGHT_SC_BE_DS_PROTO Read(WelvoVo.FIGHT_SC_BE_DS_PROTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BE_DS_PROTO(), source);
                        obj.dser = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BE_DS_PROTO(), source);
                        obj.index = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BE_DS_PROTO(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// Ensures the empty message still yields an instance.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BE_DS_PROTO(), source);
		return obj;
    }


    /// <summary>
    /// Writes the unsigned entity_id as field 1 and the signed new_x and new_y as fields 2 and 3.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_BLOW_PI_PROTO obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_SC_BLOW_PI_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_BLOW_PI_PROTO), obj.GetType());
		{ // entity_id
			uint tmp0 = obj.entity_id;
			if(tmp0 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32(tmp0, dest);
			}
		}
		{ // new_x
			int tmp2 = obj.new_x;
			// A coordinate of 0 is left out. A reader that fills an existing object keeps that
			// object's old coordinate instead of setting it to 0.
			if(tmp2 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
			}
		}
		{ // new_y
			int tmp4 = obj.new_y;
			if(tmp4 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
			}
		}
		// Extension data follows field 3.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 into entity_id, 2 into new_x and 3 into new_y. Other field numbers are kept as
    /// extension data.
    /// </summary>
    private static WelvoVo.FIGHT_SC_BLOW_PI_PROTO Read(WelvoVo.FIGHT_SC_BLOW_PI_PROTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BLOW_PI_PROTO(), source);
                        obj.entity_id = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BLOW_PI_PROTO(), source);
                        obj.new_x = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BLOW_PI_PROTO(), source);
                        obj.new_y = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BLOW_PI_PROTO(), source);
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
		// An empty message returns a default instance with all three members at 0.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_BLOW_PI_PROTO(), source);
		return obj;
    }


    /// <summary>
    /// Writes the unsigned entityID as field 1, buffID as field 2 and param1 to param4 as fields 3
    /// to 6, all as varints.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO), obj.GetType());
		{ // entityID
			uint tmp24 = obj.entityID;
			// An entityID of 0 is not sent, and neither is any param equal to 0.
			if(tmp24 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteUInt32(tmp24, dest);
			}
		}
		{ // buffID
			int tmp26 = obj.buffID;
			if(tmp26 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp26, dest);
			}
		}
		{ // param1
			int tmp28 = obj.param1;
			// param1 in field 3 has tag byte 0x18 ((3 << 3) | 0). param4 in field 6 has tag byte
			// 0x30.
			if(tmp28 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp28, dest);
			}
		}
		{ // param2
			int tmp30 = obj.param2;
			if(tmp30 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp30, dest);
			}
		}
		{ // param3
			int tmp32 = obj.param3;
			if(tmp32 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp32, dest);
			}
		}
		{ // param4
			int tmp34 = obj.param4;
			if(tmp34 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp34, dest);
			}
		}
		// Fields kept from an earlier read that matched none of fields 1 to 6 are written after
		// param4.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
