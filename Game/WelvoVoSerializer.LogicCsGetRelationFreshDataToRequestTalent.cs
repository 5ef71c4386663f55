/*
 * Continues the same protobuf mapping for more message types, among them one carrying a repeated
 * nested message, two with a string field, one with a bool and an eight-int movement record. Each
 * Write checks for the exact runtime type, emits non-default known fields in ascending
 * field-number order and then appends preserved unknown fields. Each Read consumes field headers
 * until the end marker, creates and registers the instance lazily and routes unrecognised numbers
 * into extension data. The repeated field is written as one length-prefixed sub-message per
 * element and read back by looping over consecutive headers with the same number. Reading into an
 * existing object only changes the fields present in the stream.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // A fieldless message: after the type check only preserved unknown fields are written, so
        // a plain instance encodes to zero bytes.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // No case matches, so every header read here is kept as extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Produces the instance for an empty payload, the usual case for this type.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO: its one field, play_list, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Requires a non-null obj of exactly this type; a subclass is refused before any element
        // is written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO), obj.GetType());
        {
            // A null play_list and an empty one both produce no field 1 at all, so a reader cannot
            // tell them apart.
            System.Collections.Generic.List<WelvoVo.RELATION_FRESH_DATA_PROTO> list = obj.play_list;
            if (list != null)
            {
                // Each element becomes its own field-1 record rather than a packed block, because
                // length-delimited sub-messages cannot be packed.
                foreach (WelvoVo.RELATION_FRESH_DATA_PROTO val in list)
                {
                    // The length-delimited wire type gives tag (1 << 3) | 2 = 0x0A in front of
                    // every element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                    // element's bytes are known; the two must stay paired around the nested Write,
                    // or the prefix and the stream position fall out of step.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    // Overload resolution picks the Write for RELATION_FRESH_DATA_PROTO, which
                    // encodes the element's body inside the reserved length.
                    Write(val, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Unknown fields of the outer message are appended after all list elements.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO Read(WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Reads outer headers until 0; field 1 starts a run of list elements, any other number is
        // kept as extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO(), reader);
                        // Unknown outer fields are stored on obj, separate from the list elements.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO(), reader);
                        // When obj.play_list already holds entries, decoded elements are added
                        // after them rather than replacing the list.
                        var list0 = obj.play_list;
                        if (list0 == null)
                            list0 = new System.Collections.Generic.List<WelvoVo.RELATION_FRESH_DATA_PROTO>();
                        // Remembers the current field number so the inner loop can keep reading
                        // elements while the next header repeats it.
                        int field = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it equals field,
                        // so a run of 0A-tagged elements is read in this one case; if another
                        // field sits between two elements, the later ones come back here through
                        // the outer switch.
                        do
                        {
                            // Enters the element's length-delimited body; reading inside it stops
                            // at the sub-item boundary, where ReadFieldHeader returns 0.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passes null rather than an existing element, so no earlier element
                            // is handed to the element reader to merge into.
                            var tmp0 = Read(default(WelvoVo.RELATION_FRESH_DATA_PROTO), reader);
                            // Returns the reader to the outer message after the element; without
                            // it the outer loop would keep reading within the element's bounds.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list0.Add(tmp0);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
            }
        }
        // An empty body yields a new, registered instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_SEAZON_DATA_PROTO: fields 1 to 2 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Requires a non-null obj of exactly this type before either field is written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO), obj.GetType());
        {
            // target_id (field 1) is written before battle_type (field 2); with target_id 0 and
            // battle_type 4 only 10 04 goes out, since field 2's varint tag is (2 << 3) | 0 =
            // 0x10.
            long val = obj.target_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        {
            // battle_type is a 32-bit int under the same rule: 0 is left out.
            int val = obj.battle_type;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields follow both known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_SEAZON_DATA_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Fields are matched by number, not position, so a stream that sends field 2 before field
        // 1 fills both the same way.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO(), reader);
                        // Read as 64-bit and paired with WriteInt64; reading it as 32-bit would
                        // misread ids outside the int range.
                        obj.target_id = reader.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO(), reader);
                        // Read as 32-bit to mirror WriteInt32 on the Write side.
                        obj.battle_type = reader.ReadInt32();
                        break;
                    }
            }
        }
        // With neither field present, both keep the target's existing values, 0 on a new instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_SEAZON_HONOR_PROTO: its one field, target_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO), obj.GetType());
        {
            // A single 64-bit id: an object with target_id 0 and no extension data encodes to zero
            // bytes.
            long val = obj.target_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        // Preserved unknown fields are written after target_id.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_SEAZON_HONOR_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO Read(WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Loops until the end marker; field 1 is the only known number.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO(), reader);
                        // The last field 1 in the stream wins if it repeats.
                        obj.target_id = reader.ReadInt64();
                        break;
                    }
            }
        }
        // Creates the instance for an empty payload.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // A fieldless message; only retained unknown data is written after the type check.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO Read(WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // All field numbers go to the default branch.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Ensures a non-null result for zero input bytes.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_TASK_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Nothing beyond preserved unknown fields is written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_TASK_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Each header is treated as unknown and retained.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Produces a registered instance when the stream is empty.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_TASK_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_WEAPON_LEVEL_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // The output is only the replayed extension data, if any.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_WEAPON_LEVEL_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO Read(WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // No known fields, so the switch keeps whatever arrives as unknown data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO(), reader);
                        // Stores the field's raw bytes on obj for a later Write to emit again.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Returns a new instance for an empty body.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_WEAPON_LEVEL_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GM_COMMAND_PROTO: its one field, param, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GM_COMMAND_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GM_COMMAND_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GM_COMMAND_PROTO), obj.GetType());
        {
            // Both null and an empty string count as unset and produce no field 1; any other value
            // is written as UTF-8 after a length prefix.
            string val = obj.param;
            if (val != null && val != "")
            {
                // Tag 0x0A (field 1, length-delimited); a param of "ab" becomes 0A 02 61 62.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GM_COMMAND_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GM_COMMAND_PROTO Read(WelvoVo.LOGIC_CS_GM_COMMAND_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GM_COMMAND_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GM_COMMAND_PROTO(), reader);
                        // A field 1 of length zero still sets param to an empty string, so reading
                        // into an object whose param was non-empty clears it.
                        var tmp0 = reader.ReadString();
                        // If no string comes back, param keeps its existing value.
                        if (tmp0 != null)
                            obj.param = tmp0;
                        break;
                    }
            }
        }
        // With no field 1, param stays as it was on the target, or at its initial value on a new
        // instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GM_COMMAND_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_INJECT_POWER_PROTO: its one field, player_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_INJECT_POWER_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_INJECT_POWER_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_INJECT_POWER_PROTO), obj.GetType());
        {
            // A player_id of 1 encodes as 08 01; 0 is left out.
            long val = obj.player_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        // Unknown fields retained from a read follow player_id.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_INJECT_POWER_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_INJECT_POWER_PROTO Read(WelvoVo.LOGIC_CS_INJECT_POWER_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Field 1 is the only known number; all others are kept as extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO(), reader);
                        // Decoded across the full 64-bit range to match WriteInt64.
                        obj.player_id = reader.ReadInt64();
                        break;
                    }
            }
        }
        // An empty payload still returns a registered instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INJECT_POWER_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO: its one field, friend_list, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO), obj.GetType());
        {
            // friend_list is a single string, not a repeated field, so its whole content travels
            // as one length-delimited value; null and empty both send nothing.
            string val = obj.friend_list;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO Read(WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO(), reader);
                        // Assigned whole from one field-1 record; if field 1 repeats, the later
                        // string replaces the earlier one rather than being joined to it.
                        var tmp0 = reader.ReadString();
                        if (tmp0 != null)
                            obj.friend_list = tmp0;
                        break;
                    }
            }
        }
        // Creates the instance when the stream had no fields.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_MATCH_PROTO: fields 1 to 2 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_MATCH_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_MATCH_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_MATCH_PROTO), obj.GetType());
        {
            // A match_type of 0 is left out; a match_type of 2 is written as 08 02.
            int val = obj.match_type;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // Only true is written, as 10 01 (field 2 tag 0x10, value 1); false produces no bytes.
            bool val = obj.team_alone;
            if (val != default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
            }
        }
        // Unknown fields are appended after both known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_MATCH_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_MATCH_PROTO Read(WelvoVo.LOGIC_CS_MATCH_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Handles fields 1 and 2 in whichever order they arrive.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MATCH_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MATCH_PROTO(), reader);
                        // Overwrites match_type whenever field 1 appears, even with value 0.
                        obj.match_type = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MATCH_PROTO(), reader);
                        // ReadBoolean turns the varint into a bool, so a field 2 sent with value 0
                        // explicitly sets team_alone to false on an existing object.
                        obj.team_alone = reader.ReadBoolean();
                        break;
                    }
            }
        }
        // With no fields, match_type is 0 and team_alone false on the new instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MATCH_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_MOVE2_PROTO: fields 1 to 8 in ascending order, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_MOVE2_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Requires a non-null obj of exactly this type before any of the eight fields is written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_MOVE2_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_MOVE2_PROTO), obj.GetType());
        {
            // Each of the eight ints is written only when non-zero, in field order 1 to 8; for x
            // 3, y 0, speed 5 and the rest 0 the body is 08 03 30 05, field 6's tag being (6 << 3)
            // | 0 = 0x30.
            int val = obj.x;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // A zero y is not sent, so it comes back as 0 on a fresh instance, but reading into a
            // reused object leaves its previous y in place.
            int val = obj.y;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // Field 3 uses tag (3 << 3) | 0 = 0x18.
            int val = obj.nextX;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.nextY;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // Field 5 uses tag 0x28; a dir of 0 sends nothing.
            int val = obj.dir;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.speed;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // Field 7 uses tag 0x38.
            int val = obj.dirX;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // Field 8 uses tag 0x40, the highest known field of this type.
            int val = obj.dirY;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields come after all eight known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_MOVE2_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_MOVE2_PROTO Read(WelvoVo.LOGIC_CS_MOVE2_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Cases 1 to 8 mirror the Write; the order of headers in the stream does not matter.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        // Each case assigns unconditionally, so an explicit zero on the wire
                        // overwrites a previous value.
                        obj.x = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.y = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.nextX = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.nextY = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.dir = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.speed = reader.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        obj.dirX = reader.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
                        // Field 8 is the last known number; headers 9 and above go to extension
                        // data.
                        obj.dirY = reader.ReadInt32();
                        break;
                    }
            }
        }
        // A move whose eight values are all 0 arrives as an empty body and is created here with
        // every field 0.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_MOVE2_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_PICK_BOX_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_PICK_BOX_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // A fieldless message: after the type check, only preserved unknown data is written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_PICK_BOX_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_PICK_BOX_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_PICK_BOX_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_PICK_BOX_PROTO Read(WelvoVo.LOGIC_CS_PICK_BOX_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // No case matches, so every field is retained as unknown.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_BOX_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Returns a registered instance for an empty payload.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_BOX_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_PICK_DS_REWARD_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // The encoded form is just the retained extension data.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_PICK_DS_REWARD_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO Read(WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // All headers are routed to the default branch until the end marker.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Creates the instance when no field was read.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_DS_REWARD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_PICK_TASK_REWARD_PROTO: its one field, reward_index, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO), obj.GetType());
        {
            // A reward_index of 0 is left out, so an index of 0 and an unset index produce the
            // same bytes.
            int val = obj.reward_index;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_PICK_TASK_REWARD_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO Read(WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO(), reader);
                        // Assigned from any field 1 in the stream, including an explicit 0.
                        obj.reward_index = reader.ReadInt32();
                        break;
                    }
            }
        }
        // With no field 1, reward_index stays at the target's existing value.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_PICK_TASK_REWARD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_READ_CHAT_MSG_PROTO: its one field, player_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO), obj.GetType());
        {
            // A player_id of 0 is not sent; otherwise it follows tag 0x08 as a 64-bit varint.
            long val = obj.player_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_READ_CHAT_MSG_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO Read(WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO(), reader);
                        // Field numbers other than 1 are kept on obj as extension data.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO(), reader);
                        // The last field 1 in the stream determines player_id.
                        obj.player_id = reader.ReadInt64();
                        break;
                    }
            }
        }
        // An empty payload yields a new instance with player_id 0.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_REQUEST_TALENT_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Requires a non-null obj of exactly this type; a subclass is refused before anything is
        // written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_REQUEST_TALENT_PROTO), obj.GetType());
        // The only output is the preserved unknown data, so a plain instance encodes to zero
        // bytes.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
