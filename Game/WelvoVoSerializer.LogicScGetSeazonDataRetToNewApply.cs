public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one season-data reply field by field until the enclosing message or sub-item ends.
    /// When the caller passes an instance, it is filled in place. When the caller passes null, the
    /// instance is created on the first field. Fields may arrive in any order. A scalar field seen
    /// twice keeps the last value read, while list fields add more items each time they appear.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, and zero once the current message or
        // length-limited sub-item is exhausted, which is what ends the loop. Each case must
        // consume its field's value completely before continuing; otherwise the next header would
        // be taken from the middle of a value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string text;
            switch (num)
            {
                // Field numbers not handled below are kept on obj as extension data instead of
                // being skipped. The matching Write overloads call AppendExtensionData last, so
                // these fields survive a read-then-write round trip.
                default:
                    // Creation is lazy in every case and again after the loop. A caller-supplied
                    // instance is therefore never replaced, and NoteObject registers a newly
                    // created instance with the reader as soon as it exists, before any of its
                    // fields are set.
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // A null result leaves any earlier player_name untouched; a non-null one
                    // overwrites it, so the last occurrence of field 1 wins.
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.player_name = text;
                    }
                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // Field 2 is the only 64-bit value in this message and must be read with
                        // ReadInt64 to match its encoding.
                        obj.target_id = source.ReadInt64();
                        continue;
                    }
                case 3:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.battle_type = source.ReadInt32();
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.level = source.ReadInt32();
                    continue;
                case 5:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<WelvoVo.SEAZON_DATA_PROTO> list = obj.seazon_data;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<WelvoVo.SEAZON_DATA_PROTO>();
                        }
                        // The field number is remembered because repeated entries normally sit
                        // next to each other. TryReadFieldHeader consumes the following header
                        // only when it carries the same number. For example, three adjacent
                        // field-5 entries are read in one pass of this do-while, whereas a field-5
                        // entry that appears later, after other fields, re-enters this case and
                        // its items are added after the earlier ones.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // Each entry is length-delimited. StartSubItem confines reading to
                            // that length, so the nested Read sees its end as field number zero.
                            // EndSubItem must follow with the same token to return to the outer
                            // message.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested overload build a fresh item for every
                            // entry rather than merging consecutive entries into one object.
                            WelvoVo.SEAZON_DATA_PROTO item = Read((WelvoVo.SEAZON_DATA_PROTO)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            @list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 6:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.model_id = source.ReadInt32();
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Same null rule as field 1: only a non-null string replaces desc.
                    text = source.ReadString();
                    if (text != null)
                    {
                        obj.desc = text;
                    }
                    continue;
                case 8:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<int> list2 = obj.act_list;
                        if (list2 == null)
                        {
                            list2 = new System.Collections.Generic.List<int>();
                        }
                        // Field 8 accepts both encodings of a repeated int. In the unpacked form
                        // each value has its own varint header. In the packed form one
                        // length-delimited block (wire type String) holds all values back to back.
                        // Example for the values 1 and 2: unpacked bytes are 0x40 0x01 0x40 0x02,
                        // and packed bytes are 0x42 0x02 0x01 0x02.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            // The unpacked form uses the same run logic as field 5, so a run of
                            // adjacent field-8 varints is read in one pass.
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block,
                            // so the loop stops exactly at the block's end. An empty block (length
                            // 0) adds nothing, and EndSubItem then returns to the outer message.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                list2.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        continue;
                    }
            }
        }
        // Input with no fields at all still yields a new, empty instance, so this method never
        // returns null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a season-honor reply whose only known content is the repeated field 1. The exact-type
    /// check makes a subclass instance throw rather than be written with only the base fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO), message.GetType());
        }
        // A null list and an empty list both produce no bytes for field 1, so a reader cannot tell
        // the two apart.
        System.Collections.Generic.List<WelvoVo.SEAZON_HONOR_PROTO> honor_data = message.honor_data;
        if (honor_data != null)
        {
            System.Collections.Generic.List<WelvoVo.SEAZON_HONOR_PROTO>.Enumerator enumerator = honor_data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                WelvoVo.SEAZON_HONOR_PROTO current = enumerator.Current;
                // Every element gets its own field-1 header with wire type String (tag byte 0x0A),
                // so the list is written unpacked. StartSubItem opens a length-prefixed region,
                // the nested Write fills it, and EndSubItem completes the prefix. The three calls
                // must stay together in this order for each element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields captured during an earlier Read are emitted after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Mirrors the writer above: field 1 is the repeated honor entry, and any other number goes to
    /// extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<WelvoVo.SEAZON_HONOR_PROTO> list = obj.honor_data;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<WelvoVo.SEAZON_HONOR_PROTO>();
                        }
                        // Adjacent field-1 entries are read in one pass, each as its own
                        // length-limited sub-message.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // A null argument creates a new honor item per entry, so entries are
                            // never merged.
                            WelvoVo.SEAZON_HONOR_PROTO item = Read((WelvoVo.SEAZON_HONOR_PROTO)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            @list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
        }
        // As in every Read here, empty input still produces an instance rather than null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a task-data reply: the task list as repeated field 1, then two ints as fields 2 and
    /// 3. Each int is skipped when zero.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO), message.GetType());
        }
        // The list is unpacked, with one field-1 header (0x0A) and one length-prefixed sub-message
        // per task. A null or empty list writes nothing.
        System.Collections.Generic.List<WelvoVo.TASK_DATA_PROTO> task_list = message.task_list;
        if (task_list != null)
        {
            System.Collections.Generic.List<WelvoVo.TASK_DATA_PROTO>.Enumerator enumerator = task_list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                WelvoVo.TASK_DATA_PROTO current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Zero is never written for these ints. After a round trip, an extra_reward of 0 comes
        // back as whatever a new instance starts with. A value of 5 is written as tag 0x10
        // followed by 0x05.
        int num = message.extra_reward;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Field 3 follows the same zero-skip rule, and its tag byte is 0x18.
        int num2 = message.extra_reward_pick;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        // Extension data is appended last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Reads a task-data reply. Field 1 collects tasks, fields 2 and 3 are plain ints, and other
    /// numbers are kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<WelvoVo.TASK_DATA_PROTO> list = obj.task_list;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<WelvoVo.TASK_DATA_PROTO>();
                        }
                        // Adjacent task entries are consumed in one pass of the loop; a
                        // non-adjacent one re-enters this case.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            WelvoVo.TASK_DATA_PROTO item = Read((WelvoVo.TASK_DATA_PROTO)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            @list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // A repeated field 2 overwrites the earlier value, so the last one read wins.
                    obj.extra_reward = source.ReadInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.extra_reward_pick = source.ReadInt32();
                    continue;
            }
        }
        // Input with no fields returns a new instance, never null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_TASK_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a weapon-level reply with the same shape as the honor reply: one repeated sub-message
    /// list as field 1, followed by extension data.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO), message.GetType());
        }
        // Nothing is written for a null or empty list, and each element is framed by its own
        // header and length prefix.
        System.Collections.Generic.List<WelvoVo.WEAPON_LEVEL_PROTO> weapon_list = message.weapon_list;
        if (weapon_list != null)
        {
            System.Collections.Generic.List<WelvoVo.WEAPON_LEVEL_PROTO>.Enumerator enumerator = weapon_list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                WelvoVo.WEAPON_LEVEL_PROTO current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Reads a weapon-level reply: field 1 entries are parsed one sub-message at a time, and
    /// unknown fields are kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.List<WelvoVo.WEAPON_LEVEL_PROTO> list = obj.weapon_list;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<WelvoVo.WEAPON_LEVEL_PROTO>();
                        }
                        // The remembered field number lets TryReadFieldHeader read a run of
                        // adjacent field-1 entries without returning to the outer switch.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            WelvoVo.WEAPON_LEVEL_PROTO item = Read((WelvoVo.WEAPON_LEVEL_PROTO)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            @list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
        }
        // As with the other readers, a message with no fields still returns a fresh instance.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes an inject-power reply as three varint ints, fields 1 to 3. Each is omitted when zero.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO), message.GetType());
        }
        // is_crit is an int rather than a bool, so any nonzero value is written and read back
        // unchanged, not reduced to 1.
        int num = message.is_crit;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = message.cur_box_power;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        // is_my_box, like is_crit, is an int written only when nonzero. A value of 0 therefore
        // arrives as an absent field 3.
        int num3 = message.is_my_box;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        // Unknown fields from an earlier read are appended after the three known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Reads an inject-power reply. Each known field overwrites its property with the last value
    /// seen, and other numbers go to extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO Read(WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.is_crit = source.ReadInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.cur_box_power = source.ReadInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.is_my_box = source.ReadInt32();
                    continue;
            }
        }
        // No fields at all yields a new instance, so callers never receive null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_INJECT_POWER_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a move message as nine varint fields, each skipped when zero. Field 1 is unsigned and
    /// the other eight are signed ints.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_MOVE2_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_MOVE2_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_MOVE2_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_MOVE2_PROTO), message.GetType());
        }
        // entityID is a uint written with WriteUInt32, so values above int.MaxValue still take at
        // most five varint bytes. The reader uses ReadUInt32 to match.
        uint num = message.entityID;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        // Through WriteInt32 with wire type Variant, a negative value such as -1 is sign-extended
        // and takes ten bytes, while small positive values take one or two.
        int num2 = message.x;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        // Zero coordinates are omitted like every other zero field. A message with x and y both 0
        // therefore carries no field 2 or 3, and the reader keeps the new instance's values.
        int num3 = message.y;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = message.nextX;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = message.nextY;
        if (num5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }
        int num6 = message.dir;
        if (num6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = message.speed;
        if (num7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
        }
        int num8 = message.dirX;
        if (num8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
        }
        int num9 = message.dirY;
        if (num9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
        }
        // Extension data is appended after field 9.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Reads a move message. Each of the nine fields simply overwrites its property, with the last
    /// value winning, and field 1 is read unsigned to mirror the writer.
    /// </summary>
    private static WelvoVo.LOGIC_SC_MOVE2_PROTO Read(WelvoVo.LOGIC_SC_MOVE2_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // ReadUInt32 must match the WriteUInt32 used for field 1. Reading it as a
                        // signed int would turn values above int.MaxValue negative.
                        obj.entityID = source.ReadUInt32();
                        continue;
                    }
                case 2:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.x = source.ReadInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.y = source.ReadInt32();
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.nextX = source.ReadInt32();
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.nextY = source.ReadInt32();
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.dir = source.ReadInt32();
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.speed = source.ReadInt32();
                    continue;
                case 8:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.dirX = source.ReadInt32();
                    continue;
                case 9:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.dirY = source.ReadInt32();
                    continue;
            }
        }
        // Empty input still yields a new move instance instead of null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_MOVE2_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a new-apply message whose only known content is the nested player info as field 1.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_NEW_APPLY_PROTO obj, ProtoBuf.ProtoWriter dest)
    {
        WelvoVo.LOGIC_SC_NEW_APPLY_PROTO message = obj;
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_NEW_APPLY_PROTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_NEW_APPLY_PROTO), message.GetType());
        }
        // A null player_info writes nothing. Otherwise one length-prefixed sub-message is written
        // under tag byte 0x0A, bracketed by StartSubItem and EndSubItem.
        WelvoVo.PLAYER_INFO_PROTO player_info = message.player_info;
        if (player_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player_info, dest);
            Write(player_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
    /// <summary>
    /// Reads a new-apply message. Field 1 holds nested player info, and any other number is kept as
    /// extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_NEW_APPLY_PROTO Read(WelvoVo.LOGIC_SC_NEW_APPLY_PROTO obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_NEW_APPLY_PROTO();
                        ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    continue;
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new WelvoVo.LOGIC_SC_NEW_APPLY_PROTO();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // The current player_info, which is null the first time, is handed to the
                        // nested Read. The overloads here fill a given instance in place, so a
                        // second field-1 entry goes into the same object instead of starting
                        // blank.
                        WelvoVo.PLAYER_INFO_PROTO player_info = obj.player_info;
                        // StartSubItem limits the nested Read to this entry's length. EndSubItem
                        // with the same token must follow before the outer loop reads its next
                        // header.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        WelvoVo.PLAYER_INFO_PROTO readInfo = Read(player_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        WelvoVo.PLAYER_INFO_PROTO result = readInfo;
                        // The property is assigned only for a non-null result, so a null from the
                        // nested Read never clears an existing player_info.
                        if (result != null)
                        {
                            obj.player_info = result;
                        }
                        continue;
                    }
            }
        }
        // With no fields in the input, a new, empty instance is returned rather than null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_NEW_APPLY_PROTO();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
