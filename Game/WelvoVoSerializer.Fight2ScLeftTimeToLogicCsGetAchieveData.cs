/*
 * Converts a set of game messages to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, with a Write and a Read overload per message type inside the
 * WelvoVoSerializer type model. Write rejects subclasses, emits non-default fields in ascending
 * number with a header before each value, then replays any kept unknown fields. Read loops over
 * headers until the reader reports the end of the message, switches on the field number, and
 * creates its target lazily. Nested elements go through the overloads for their own types, so each
 * Write and Read pair must agree on numbers and wire types.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads FIGHT2_SC_LEFT_TIME_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO Read(WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns 0 once the message or the enclosing sub-item is used up, so this
        // loop stops exactly at the message boundary. Every branch must consume its value, or the
        // next header read would land in the middle of a value.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Unknown field numbers are kept, not skipped. AppendExtensionData copies the raw
                // field into the object's extension store, and ProtoWriter.AppendExtensionData in
                // a Write later emits it again.
                default:
                    {
                        // The object is created only when a field arrives, so a caller-supplied
                        // obj is filled in place rather than replaced. NoteObject registers the
                        // new instance with the reader straight after construction.
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO(), reader);
                        // leftTime is a plain varint int32. If field 1 appears twice in one
                        // payload, the second assignment overwrites the first, so the last value
                        // wins.
                        obj.leftTime = reader.ReadInt32();
                        break;
                    }
            }
        }
        // An empty payload never enters the switch, so this guard still yields a fresh instance
        // with every member at its constructor default. Read therefore never returns null.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes FIGHT2_SC_LOAD_SCENE_PROTO: its one field, heros, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, because a subclass could add members this method knows
        // nothing about. The check runs before any byte is written, so a rejected object adds
        // nothing to the output.
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO), obj.GetType());
        {
            // heros is written unpacked, with one field-1 header and one varint per element in
            // list order. For [3, 7] that gives header 1, 3, header 1, 7. A null list and an empty
            // list both write nothing.
            System.Collections.Generic.List<int> list = obj.heros;
            if (list != null)
            {
                foreach (int val in list)
                {
                    // The header must precede its value. WireType.Variant tells a reader that a
                    // varint follows, with no length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }
        }
        // Extension data goes last, after the known fields, so unknown fields from an earlier read
        // survive a round trip through this object.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads FIGHT2_SC_LOAD_SCENE_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO Read(WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        // Uses the same header loop as the other readers. Field 1 is repeated here and is accepted
        // in both encodings protobuf allows for a repeated varint: packed and
        // one-header-per-value.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO(), reader);
                        // Values are appended to the list obj already holds, so reading into an
                        // object whose heros has entries adds to them rather than replacing them.
                        var list0 = obj.heros;
                        if (list0 == null)
                            list0 = new System.Collections.Generic.List<int>();
                        // WireType.String on this field means the packed form: one
                        // length-delimited block of back-to-back varints. StartSubItem limits
                        // reading to that block, HasSubValue reports whether bytes remain, and
                        // EndSubItem checks that the block was consumed exactly.
                        if (reader.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                list0.Add(reader.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // In the unpacked form, the current header has already announced one
                            // value. After each read, TryReadFieldHeader consumes the next header
                            // only when it carries the same field number. A run of 1:3, 1:7
                            // followed by any other field therefore yields [3, 7] and leaves that
                            // other header for the outer loop.
                            int field = reader.FieldNumber;
                            do
                            {
                                list0.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        // The packed and unpacked branches can both occur in one payload. Each
                        // adds to the same list, so values from both end up in arrival order.
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_LOAD_SCENE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes FIGHT2_SC_MOVE_PROTO: fields 1 to 9 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_SC_MOVE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Applies the same exact-type guard as every Write in this type model.
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_SC_MOVE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_SC_MOVE_PROTO), obj.GetType());
        {
            // entityID is the only unsigned field in this message and goes out through WriteUInt32
            // as a plain varint. The value 0 counts as unset and is skipped.
            uint val = obj.entityID;
            if (val != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            // Every other field is an int32 that is skipped when it is 0. For example, entityID 5,
            // x 0, y 12 and the rest 0 produce only two fields, 1 = 5 and 3 = 12. A reader then
            // leaves x and nextX through dirY at whatever its target already held.
            int val = obj.x;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.y;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.nextX;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.nextY;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // WriteInt32 encodes a negative number as a ten-byte varint. A dir or dirX of -1
            // therefore costs ten bytes on the wire, where 1 costs one.
            int val = obj.dir;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.speed;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.dirX;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.dirY;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields kept from an earlier read follow field 9, whatever their own numbers are.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads FIGHT2_SC_MOVE_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.FIGHT2_SC_MOVE_PROTO Read(WelvoVo.FIGHT2_SC_MOVE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        // Fields may arrive in any order and in any subset. Each case overwrites only its own
        // member, so absent fields keep the values obj had on entry, or the constructor defaults
        // when obj was null.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        // Reading with ReadUInt32 matches the unsigned write, so the full uint
                        // range comes back unchanged.
                        obj.entityID = reader.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.x = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.y = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.nextX = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.nextY = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.dir = reader.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.speed = reader.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        obj.dirX = reader.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
                        // dirY is field 9, the highest number this reader knows. Field 10 and
                        // above fall to the default case and are stored as extension data.
                        obj.dirY = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_MOVE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes FIGHT2_SC_SCORE_PROTO: its one field, entitySocre, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_SC_SCORE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_SC_SCORE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_SC_SCORE_PROTO), obj.GetType());
        {
            // entitySocre is the member's declared name and is used as spelled. A null list and an
            // empty list both emit nothing.
            System.Collections.Generic.List<WelvoVo.FIGHT2_ENTITY_SCORE_DATA> list = obj.entitySocre;
            if (list != null)
            {
                foreach (WelvoVo.FIGHT2_ENTITY_SCORE_DATA val in list)
                {
                    // Each score entry is a nested message: a field-1 header of wire type String,
                    // then a length-prefixed body.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-prefixed region and returns a token. The Write
                    // overload for FIGHT2_ENTITY_SCORE_DATA fills the body, and EndSubItem with
                    // the same token closes it. Calls must pair up in this order, because nested
                    // Writes open and close their own sub-items in between.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    Write(val, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Extension data comes after all score entries.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads FIGHT2_SC_SCORE_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.FIGHT2_SC_SCORE_PROTO Read(WelvoVo.FIGHT2_SC_SCORE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_SCORE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_SCORE_PROTO(), reader);
                        // Entries are appended to the list obj already holds, so merging into an
                        // existing object keeps its earlier scores in front of the new ones.
                        var list0 = obj.entitySocre;
                        if (list0 == null)
                            list0 = new System.Collections.Generic.List<WelvoVo.FIGHT2_ENTITY_SCORE_DATA>();
                        // Nested messages have no packed form, so only the run-of-headers loop is
                        // needed. Each pass reads one length-delimited element.
                        int field = reader.FieldNumber;
                        do
                        {
                            // StartSubItem bounds the reader to this element's length. The nested
                            // Read's own header loop then stops at the element's end instead of
                            // running into the next field of the outer message.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default, which is null, makes the nested Read create a new
                            // element each time rather than merge into a shared instance. The
                            // result is never null, so the list gains one entry per element on the
                            // wire.
                            var tmp0 = Read(default(WelvoVo.FIGHT2_ENTITY_SCORE_DATA), reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list0.Add(tmp0);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_SC_SCORE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes FightPBProp: fields 1 to 3 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.FightPBProp obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FightPBProp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FightPBProp), obj.GetType());
        {
            // propId and propInt are int32 varints that are omitted when 0.
            int val = obj.propId;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.propInt;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // A string is skipped when it is null or "". The two are therefore written the same
            // way, and a reader merging into an existing object keeps its old propString in both
            // cases.
            string val = obj.propString;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // WriteString emits the UTF-8 bytes behind a length prefix, which is why the
                // header uses WireType.String.
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads FightPBProp, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.FightPBProp Read(WelvoVo.FightPBProp obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FightPBProp(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FightPBProp(), reader);
                        obj.propId = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FightPBProp(), reader);
                        obj.propInt = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FightPBProp(), reader);
                        // The member is assigned only when ReadString gives a non-null result, so
                        // the wire can never set propString to null.
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                            obj.propString = tmp2;
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FightPBProp(), reader);
        return obj;
    }

    /// <summary>
    /// Writes INJECT_RECORD_PROTO: fields 1 to 3 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.INJECT_RECORD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.INJECT_RECORD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.INJECT_RECORD_PROTO), obj.GetType());
        {
            // name is field 1 here even though it is a string. Write still follows field number,
            // not member type, so the output order is 1, 2, 3.
            string val = obj.name;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            int val = obj.inject_num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // inject_time is a 32-bit int sent as a varint. Like the other ints, it is left out
            // when 0.
            int val = obj.inject_time;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads INJECT_RECORD_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.INJECT_RECORD_PROTO Read(WelvoVo.INJECT_RECORD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.INJECT_RECORD_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.INJECT_RECORD_PROTO(), reader);
                        // Applies the same non-null guard as FightPBProp's string. Without field
                        // 1, name keeps the value the object already had.
                        var tmp0 = reader.ReadString();
                        if (tmp0 != null)
                            obj.name = tmp0;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.INJECT_RECORD_PROTO(), reader);
                        obj.inject_num = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.INJECT_RECORD_PROTO(), reader);
                        obj.inject_time = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.INJECT_RECORD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes ITEM_DATA_PROTO: fields 1 to 3 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.ITEM_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.ITEM_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.ITEM_DATA_PROTO), obj.GetType());
        {
            int val = obj.item_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // A count of 0 cannot be told apart on the wire from a missing count. A Read into an
            // existing ITEM_DATA_PROTO therefore keeps the old item_num when the new count is 0,
            // while a Read into a fresh object gives 0 either way.
            int val = obj.item_num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.update_time;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields kept from an earlier read follow the three known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads ITEM_DATA_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.ITEM_DATA_PROTO Read(WelvoVo.ITEM_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.ITEM_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.ITEM_DATA_PROTO(), reader);
                        obj.item_id = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.ITEM_DATA_PROTO(), reader);
                        // item_num is read as a signed int32, the same as it was written, so
                        // negative counts round-trip unchanged.
                        obj.item_num = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.ITEM_DATA_PROTO(), reader);
                        obj.update_time = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.ITEM_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LINE_LIST_PROTO: fields 1 to 2 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LINE_LIST_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LINE_LIST_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LINE_LIST_PROTO), obj.GetType());
        {
            // line_num and line_state are independent int32 fields. Either one may be omitted when
            // it is 0 while the other is sent.
            int val = obj.line_num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.line_state;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LINE_LIST_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LINE_LIST_PROTO Read(WelvoVo.LINE_LIST_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LINE_LIST_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LINE_LIST_PROTO(), reader);
                        // A line_num of 0 never appears on the wire from the matching Write, so
                        // this case runs only for non-zero values or for payloads from another
                        // writer.
                        obj.line_num = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LINE_LIST_PROTO(), reader);
                        obj.line_state = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LINE_LIST_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_BGM_PROTO: fields 1 to 2 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_BGM_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_BGM_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_BGM_PROTO), obj.GetType());
        {
            // bgm_id and num use fields 1 and 2 and are omitted when 0.
            int val = obj.bgm_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_BGM_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_BGM_PROTO Read(WelvoVo.LOGIC_BGM_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_BGM_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_BGM_PROTO(), reader);
                        obj.bgm_id = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_BGM_PROTO(), reader);
                        // Assigning num overwrites any earlier value. There is no accumulation
                        // across repeated field-2 entries.
                        obj.num = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_BGM_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_ACTIVE_TALENT_PROTO: fields 1 to 2 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO), obj.GetType());
        {
            // An index of 0 is not written. A Read into a fresh object still yields 0, so that
            // value round-trips only because it equals the default.
            int val = obj.index;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.talentID;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_ACTIVE_TALENT_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO Read(WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO(), reader);
                        // index and talentID are read independently, so a payload holding only
                        // field 2 leaves index at its previous or default value.
                        obj.index = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO(), reader);
                        obj.talentID = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_ACTIVE_TALENT_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_APPLY_FRIEND_PROTO: its one field, name_or_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO), obj.GetType());
        {
            // name_or_id is one string field. Whatever text the caller puts in it, name or id, is
            // sent the same way, and null or "" sends nothing.
            string val = obj.name_or_id;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_APPLY_FRIEND_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO Read(WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO(), reader);
                        // Uses the same non-null guard as the other string readers in this type
                        // model.
                        var tmp0 = reader.ReadString();
                        if (tmp0 != null)
                            obj.name_or_id = tmp0;
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_APPLY_FRIEND_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_CHANGE_LIST_PROTO: its one field, line_num, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO), obj.GetType());
        {
            // This message's only field is an int32 line_num, which shares field number 1 and
            // encoding with LINE_LIST_PROTO.line_num. The bytes for a given number are therefore
            // identical in both messages.
            int val = obj.line_num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_CHANGE_LIST_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO Read(WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO(), reader);
                        // As elsewhere, a repeated field 1 in one payload leaves the last value
                        // read.
                        obj.line_num = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHANGE_LIST_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_CHOOSE_FLAG_PROTO: its one field, index, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO), obj.GetType());
        {
            // index is field 1, skipped when it is 0.
            int val = obj.index;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_CHOOSE_FLAG_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO Read(WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO(), reader);
                        // index is a signed int32, so negative values written by the matching
                        // Write come back unchanged.
                        obj.index = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_CHOOSE_FLAG_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_COMPOSE_BGM_PROTO: fields 1 to 6 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO), obj.GetType());
        {
            // All six members are int32 varints numbered 1 to 6 in declaration order, each skipped
            // when 0. With target_star 4 and only one_star_id set, the output holds fields 1 and 2
            // alone.
            int val = obj.target_star;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.one_star_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.two_star_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.three_star_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // four_star_id1 and four_star_id2 take fields 5 and 6, so swapping the two members
            // also swaps their numbers and would break readers that expect the current order.
            int val = obj.four_star_id1;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.four_star_id2;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_COMPOSE_BGM_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO Read(WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        // Each case fills exactly one of the six members. A payload with fields 5
                        // and 6 only leaves target_star through three_star_id untouched.
                        obj.target_star = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        obj.one_star_id = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        obj.two_star_id = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        obj.three_star_id = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        obj.four_star_id1 = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
                        obj.four_star_id2 = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_COMPOSE_BGM_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_DEAL_RELATION_PROTO: fields 1 to 3 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO), obj.GetType());
        {
            // player_id is a long written with WriteInt64 as a plain varint. A negative id takes
            // ten bytes, and 0 is omitted.
            long val = obj.player_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        {
            // deal_type is an int32 and name is a string. They use fields 2 and 3, after the id.
            int val = obj.deal_type;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.name;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_DEAL_RELATION_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO Read(WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO(), reader);
                        // ReadInt64 matches the 64-bit write, so ids beyond the int32 range are
                        // not truncated.
                        obj.player_id = reader.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO(), reader);
                        obj.deal_type = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO(), reader);
                        // The name is assigned only when it is non-null. An empty or missing field
                        // 3 keeps whatever name the object held before.
                        var tmp2 = reader.ReadString();
                        if (tmp2 != null)
                            obj.name = tmp2;
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DEAL_RELATION_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_DO_SIGN_PROTO: its one field, signDays, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_DO_SIGN_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_DO_SIGN_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_DO_SIGN_PROTO), obj.GetType());
        {
            // signDays is the only field. A value of 0 writes nothing, leaving only extension
            // data, if any.
            int val = obj.signDays;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_DO_SIGN_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_DO_SIGN_PROTO Read(WelvoVo.LOGIC_CS_DO_SIGN_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DO_SIGN_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DO_SIGN_PROTO(), reader);
                        // signDays is read back as a signed int32, as written.
                        obj.signDays = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DO_SIGN_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_DS_PLAYER_PROTO: fields 1 to 3 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_DS_PLAYER_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_DS_PLAYER_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_DS_PLAYER_PROTO), obj.GetType());
        {
            // tar_player_id is a long, like player_id in LOGIC_CS_DEAL_RELATION_PROTO. ds_scene
            // and ds_type that follow are int32.
            long val = obj.tar_player_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        {
            int val = obj.ds_scene;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.ds_type;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_DS_PLAYER_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_DS_PLAYER_PROTO Read(WelvoVo.LOGIC_CS_DS_PLAYER_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO(), reader);
                        // Reading with ReadInt64 keeps the full 64-bit id from field 1.
                        obj.tar_player_id = reader.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO(), reader);
                        obj.ds_scene = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO(), reader);
                        // ds_type is field 3. Field 4 and above go to the default case as
                        // extension data.
                        obj.ds_type = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_DS_PLAYER_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_ACHIEVE_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // The type guard and extension replay are the whole method, so an instance with no kept
        // unknown fields writes an empty payload.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_ACHIEVE_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        // With an empty payload the loop never runs, and the guard after it still returns a new
        // instance.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO(), reader);
                        // Every field number reaches this case, so any content sent with this
                        // message is stored as is and emitted again by the Write above it.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // This guard is the only place an object is created when the payload is empty.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_DATA_PROTO(), reader);
        return obj;
    }
}
