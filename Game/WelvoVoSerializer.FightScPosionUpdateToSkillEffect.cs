/*
 * Converts a group of fight messages to and from the protobuf wire format, using protobuf-net's
 * low-level ProtoWriter and ProtoReader with one overload per message type. Each Write first
 * checks the exact runtime type. It then emits scalar fields only when they differ from their
 * type's default, gives every list element its own field header, and ends by writing back any
 * unknown fields kept on the object. Each Read walks field headers until the reader reports the
 * end of the current message. It creates the target object on the first field, or after the loop
 * if there were none, so callers always get an instance back. Nested messages are written and read
 * as length-delimited sub-items, and the nested work is handed to the overload that matches the
 * element's static type.
 */
#pragma warning disable CS1591, CS0612, NUnit1026

using global::System;

public sealed partial class WelvoVoSerializer :
    ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits x, y, radius and speed as fields 1 to 4, all as varints. A value of 0 is left out
    /// entirely, so a reader only ever sees it as the field's default.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        // Accepts only the exact message type. A subclass instance is rejected here because this
        // method would write none of the subclass's extra members.
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO), value.GetType());
        {
            // Each field block runs the same test before the header and before the value. Both
            // tests must agree, since a header without its value would corrupt the stream.
            // Example: x = 5 gives tag byte 0x08, which is (1 << 3) | 0 for Variant, followed by
            // 0x05. x = -1 is sign-extended to 64 bits and written as a 10-byte varint.
            int val = value.x;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.y;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.radius;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.speed;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Writes unknown fields captured by an earlier Read back out after the known ones. This
        // lets fields this type does not declare survive a read-modify-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// When value is non-null, the stream is merged into it. Fields present in the data overwrite
    /// members, and members whose fields are absent keep their current values.
    /// </summary>
    private static global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO Read(global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, which is either the end of
        // the stream or the end of an enclosing sub-item's length, and that ends the loop. Fields
        // may arrive in any order. If a scalar field appears twice, the later value overwrites the
        // earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                // Creates the object only when the first field arrives, and registers it with the
                // reader through NoteObject before any member is assigned.
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
                value.x = source.ReadInt32();
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
                value.y = source.ReadInt32();
                break;
            case 3:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
                value.radius = source.ReadInt32();
                break;
            case 4:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
                value.speed = source.ReadInt32();
                break;
            // Stores field numbers this type does not know on the object instead of dropping them.
            // These are what AppendExtensionData in Write replays.
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        // Value can still be null here only if the message contained no fields at all, for example
        // a zero-length sub-item. Even then the caller gets a fresh instance, never null.
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Writes entityID as field 1 and each element of props as field 2.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO), value.GetType());
        {
            uint val = value.entityID;
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            global::System.Collections.Generic.List<WelvoVo.FightPBProp> list = value.props;
            // A null list writes nothing, the same as an empty list. Each element gets its own
            // field-2 header with wire type String (tag byte 0x12), so the elements are written
            // one by one rather than packed.
            if (list != null) foreach (global::WelvoVo.FightPBProp obj in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested message so that it is written
                // length-prefixed. The inner Write call resolves to the FightPBProp overload
                // because of the element's static type.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)obj, dest);
                Write(obj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO Read(global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO(), source);
                value.entityID = source.ReadUInt32();
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO(), source);
                // When value.props already holds a list, the new elements are appended to it, so
                // field 2 showing up in several runs extends the existing entries instead of
                // replacing them.
                global::System.Collections.Generic.List<WelvoVo.FightPBProp> list = value.props;
                if (list == null) list = new global::System.Collections.Generic.List<WelvoVo.FightPBProp>();
                // limit1 remembers the current field number. TryReadFieldHeader below then
                // consumes the next header only if it is field 2 again and leaves any other header
                // for the outer while loop. Consecutive entries are therefore read in one pass
                // without going back through the switch.
                int limit1 = source.FieldNumber;
                do
                {
                    global::System.Collections.Generic.List<WelvoVo.FightPBProp> list1 = list;
                    global::WelvoVo.FightPBProp val;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. Passing default (null) makes the nested Read build a new element, and
                    // EndSubItem restores the outer limit before the element is added.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    val = Read(default(global::WelvoVo.FightPBProp), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list1.Add(val);
                } while (source.TryReadFieldHeader(limit1));
                break;
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_PROP_UPDATE_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Writes fields 1 to 11 in number order. bullets, as field 6, sits between the scalar fields
    /// and is the only nested message. Every scalar follows the zero-omission rule.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO), value.GetType());
        {
            // entityID and target are unsigned and go through WriteUInt32, so they never take the
            // 10-byte negative form. A value of 0 is still omitted.
            uint val = value.entityID;
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            int val = value.skillID;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.level;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.x;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.y;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            global::System.Collections.Generic.List<WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA> list = value.bullets;
            // Uses the same per-element scheme as props: one field-6 header (tag byte 0x32) and
            // one length-prefixed FIGHT_RELISE_SKILL_BULLET_DATA per entry. A null list writes
            // nothing.
            if (list != null) foreach (global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA obj in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)obj, dest);
                Write(obj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            uint val = value.target;
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            // clientParam1 to clientParam4 become fields 8 to 11. Because zeros are skipped, a
            // reader cannot tell a 0 that was sent from a field that is absent.
            int val = value.clientParam1;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.clientParam2;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.clientParam3;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.clientParam4;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirrors the Write above field for field. Unknown numbers, including any above 11, are kept
    /// as extension data.
    /// </summary>
    private static global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO Read(global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.entityID = source.ReadUInt32();
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.skillID = source.ReadInt32();
                break;
            case 3:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.level = source.ReadInt32();
                break;
            case 4:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.x = source.ReadInt32();
                break;
            case 5:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.y = source.ReadInt32();
                break;
            case 6:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                global::System.Collections.Generic.List<WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA> list = value.bullets;
                if (list == null) list = new global::System.Collections.Generic.List<WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA>();
                // Collects bullets the same way as props: consecutive field-6 entries are read in
                // one do-while, each as a length-delimited sub-item read into a new instance.
                int limit1 = source.FieldNumber;
                do
                {
                    global::System.Collections.Generic.List<WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA> list1 = list;
                    global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA val;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    val = Read(default(global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list1.Add(val);
                } while (source.TryReadFieldHeader(limit1));
                break;
            case 7:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.target = source.ReadUInt32();
                break;
            case 8:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.clientParam1 = source.ReadInt32();
                break;
            case 9:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.clientParam2 = source.ReadInt32();
                break;
            case 10:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.clientParam3 = source.ReadInt32();
                break;
            case 11:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                value.clientParam4 = source.ReadInt32();
                break;
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELEASE_SKILL_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Uses the same scheme with four scalar fields. hp = 0 and a position of (0, 0) are not
    /// written, so when Read merges into a reused object, the previous hp or coordinates would
    /// remain.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_RELIVE_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_RELIVE_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_RELIVE_PROTO), value.GetType());
        {
            uint val = value.entityID;
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            int val = value.hp;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.x;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.y;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// A message with no fields still yields a new instance through the check after the loop.
    /// </summary>
    private static global::WelvoVo.FIGHT_SC_RELIVE_PROTO Read(global::WelvoVo.FIGHT_SC_RELIVE_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
                value.entityID = source.ReadUInt32();
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
                value.hp = source.ReadInt32();
                break;
            case 3:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
                value.x = source.ReadInt32();
                break;
            case 4:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
                value.y = source.ReadInt32();
                break;
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RELIVE_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Writes room_id as a 64-bit varint. For example, room_id = 300 gives tag 0x08 followed by
    /// 0xAC 0x02: the low seven bits with the continuation bit set, then 300 &gt;&gt; 7 = 2.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO), value.GetType());
        {
            long val = value.room_id;
            if (val != (default(long))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(long))) ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        }
        {
            int val = value.battle_type;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads room_id with ReadInt64 and battle_type with ReadInt32. Any other field goes to
    /// extension data.
    /// </summary>
    private static global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO Read(global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO(), source);
                value.room_id = source.ReadInt64();
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO(), source);
                value.battle_type = source.ReadInt32();
                break;
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_ROOM_INFO_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Writes runes in unpacked form: every element gets its own field-1 header, including 0,
    /// because the zero-omission test applies only to the scalar compundRune. For example, runes
    /// [3, 0] gives 0x08 0x03 0x08 0x00.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO), value.GetType());
        {
            global::System.Collections.Generic.List<int> list = value.runes;
            if (list != null) foreach (int val in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.compundRune;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO Read(global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO(), source);
                global::System.Collections.Generic.List<int> list = value.runes;
                if (list == null) list = new global::System.Collections.Generic.List<int>();
                // Read accepts both encodings of field 1. A Variant wire type means unpacked
                // entries, which are read one after another like the message lists above, as long
                // as the next header is field 1 again.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int limit1 = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(limit1));
                }
                else
                {
                    // The String wire type is the packed form: one length-delimited block of
                    // back-to-back varints. HasSubValue reports whether bytes remain in that
                    // block. For example, packed [3, 7] arrives as 0x0A 0x02 0x03 0x07, so the
                    // loop adds 3 and 7 and stops after the two payload bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) list.Add(source.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                break;
            case 2:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO(), source);
                value.compundRune = source.ReadInt32();
                break;
            default:
                if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO(), source);
                source.AppendExtensionData(value);
                break;
        }
        if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new global::WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO(), source);
        return value;
    }
    /// <summary>
    /// Writes entityID, damage, heal and isCrit as fields 1 to 4. damage and heal are signed ints,
    /// so a negative value takes 10 bytes on the wire.
    /// </summary>
    private static void Write(global::WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO)) ThrowUnexpectedSubtype(typeof(global::WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO), value.GetType());
        {
            uint val = value.entityID;
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            if (val != (default(uint))) ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            int val = value.damage;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = value.heal;
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            if (val != (default(int))) ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // isCrit is written only when true, as tag 0x20 ((4 << 3) | 0) followed by 0x01. A
            // false value produces no bytes at all.
            bool val = value.isCrit;
            if (val != (default(bool))) ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            if (val != (default(bool))) ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}

#pragma warning restore CS1591, CS0612, NUnit1026
