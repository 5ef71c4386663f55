public sealed partial class WelvoVoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes the message to dest as protobuf fields 1 to 4, then appends any unknown fields
    /// that Read stored on obj, so data this class does not model survives a read-then-write round
    /// trip. Scalars equal to zero are skipped, so a default value costs no bytes.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, because a derived instance could carry extra members
        // that this method would not write; ThrowUnexpectedSubtype raises an exception in that
        // case.
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO), obj.GetType());
        }
        int val;
        global::System.Collections.Generic.List<long> list;
        // Each scalar is written as a varint header plus a varint value. For field 1 the header
        // byte is (1 << 3) | 0 = 0x08, so relation_ds_times = 3 becomes the two bytes 0x08 0x03.
        // Zero is omitted, so a reader cannot tell an explicit 0 from an absent field; both read
        // back as 0.
        if((val = obj.relation_ds_times) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.fight_ds_times) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Under the protobuf int32 encoding a negative value such as -1 is sign-extended to 64
        // bits and takes ten bytes, not one.
        if((val = obj.cur_neg_power) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // A null list and an empty list both write nothing. Elements are written unpacked, each
        // with its own header, so [5, 7] becomes 0x20 0x05 0x20 0x07, where 0x20 = (4 << 3) | 0.
        if((list = obj.has_ds_friends) != null)
        {
            foreach(long var2 in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(var2, dest);
            }
        }
        // Re-emits the fields with unknown numbers that the default branch of Read collected
        // through AppendExtensionData.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the stream or of the enclosing
    /// sub-item. When obj is passed in, values are merged into it: scalar fields take the last
    /// occurrence and repeated fields add to the existing list. When obj is null, an instance is
    /// created on the first field or, failing that, after the loop, so the method never returns
    /// null.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            global::System.Collections.Generic.List<long> list;
            switch(num)
            {
                default:
                    // Unknown field numbers are stored as extension data on obj rather than
                    // discarded. That is why the instance must exist before AppendExtensionData is
                    // called.
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
                        // The new instance is registered with the reader through NoteObject as
                        // soon as it is created, before any field value is stored into it.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // If field 1 occurs more than once, each ReadInt32 overwrites the previous
                    // value, so the last occurrence wins, in line with protobuf merge rules.
                    val = source.ReadInt32();
                    obj.relation_ds_times = val;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.fight_ds_times = val;
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.cur_neg_power = val;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Starts from the list already on obj, when one is present, so a merge adds
                    // values after the existing elements instead of replacing them.
                    list = obj.has_ds_friends;
                    if(list == null)
                    {
                        list = new global::System.Collections.Generic.List<long>();
                    }
                    // Field 4 accepts both encodings. Wire type String means a packed,
                    // length-prefixed block of varints, which is read until HasSubValue finds the
                    // block exhausted. Any other wire type means unpacked values, each with its
                    // own header, which is what Write produces.
                    if(source.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem limits reading to the packed block's length, and EndSubItem
                        // then leaves the reader just after the block.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // TryReadFieldHeader consumes the next header only if it has the same
                        // field number. A run such as 0x20 0x05 0x20 0x07 is therefore read in one
                        // pass of this loop, and a header with any other number is left for the
                        // outer while.
                        val = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt64());
                        }
                        while(source.TryReadFieldHeader(val));
                    }
                    break;
                }
            }
        }
        // Reached when the input held no fields at all, for example a zero-length message, so
        // callers still receive an instance rather than null.
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_DS_DATA_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes four int32 fields and the 64-bit player_id as varints in field-number order, omitting
    /// each zero value, then appends any retained unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO), obj.GetType());
        }
        int val;
        if((val = obj.cur_box_id) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.cur_inject_reward) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.cur_box_power) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.box_num) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // player_id needs its own long local because it is the only 64-bit scalar here. Its field
        // 5 header is (5 << 3) | 0 = 0x28.
        long var;
        if((var = obj.player_id) != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(var, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses the same create-on-first-field loop as the other readers. There are no repeated fields,
    /// so the only cases are fields 1 to 5 and the extension-data default.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            long var;
            switch(num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.cur_box_id = val;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.cur_inject_reward = val;
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.cur_box_power = val;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.box_num = val;
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // ReadInt64 pairs with the WriteInt64 used for field 5, so ids beyond the
                    // int32 range are read back whole.
                    var = source.ReadInt64();
                    obj.player_id = var;
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_FLAG_BOX_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes three int32 scalars, a nested TASK_DATA_PROTO in field 4, a repeated int list in
    /// field 5 and one more scalar in field 6, in field-number order, then any retained unknown
    /// fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO), obj.GetType());
        }
        int val;
        global::System.Collections.Generic.List<int> list;
        WelvoVo.TASK_DATA_PROTO obj2;
        if((val = obj.is_in_flag) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.flag_times) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if((val = obj.power_times) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // A null task writes nothing. Otherwise the task is written as a length-delimited field:
        // header (4 << 3) | 2 = 0x22, then a length prefix, then the bytes produced by the
        // TASK_DATA_PROTO overload of Write. StartSubItem and EndSubItem must be paired so that
        // the length covers exactly those bytes.
        if((obj2 = obj.task) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
            Write(obj2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // choose_list is written unpacked, with header (5 << 3) | 0 = 0x28 before every element;
        // an empty or null list emits nothing.
        if((list = obj.choose_list) != null)
        {
            foreach(int var in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        if((val = obj.flag_result) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Same loop pattern as the other readers. Field 4 is a nested message merged into the existing
    /// task, and field 5 accepts both packed and unpacked int32 values.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            global::System.Collections.Generic.List<int> list;
            switch(num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.is_in_flag = val;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.flag_times = val;
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.power_times = val;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // The current task is passed to the nested Read so that incoming fields merge
                    // into it rather than replacing it. Protobuf combines repeated occurrences of
                    // a message field in the same way.
                    WelvoVo.TASK_DATA_PROTO val2 = obj.task;

                    // StartSubItem bounds the nested Read to the task's length prefix, so its
                    // ReadFieldHeader loop stops at the end of the task bytes and does not consume
                    // the outer message's later fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    WelvoVo.TASK_DATA_PROTO obj3 = Read(val2, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    val2 = obj3;
                    // task is assigned only when the nested Read returned an instance; a null
                    // result leaves the existing value in place.
                    if(val2 != null)
                    {
                        obj.task = val2;
                    }
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    list = obj.choose_list;
                    if(list == null)
                    {
                        list = new global::System.Collections.Generic.List<int>();
                    }
                    // Packed and unpacked input are handled here exactly as in the has_ds_friends
                    // case, but with int32 values.
                    if(source.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    }
                    else
                    {
                        val = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while(source.TryReadFieldHeader(val));
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.flag_result = val;
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_FLAG_DATA_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes the refresh count as field 1 (skipped when zero) and each prize_pool entry as its own
    /// field 2 varint, then any retained unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO), obj.GetType());
        }
        int val;
        global::System.Collections.Generic.List<int> list;
        if((val = obj.prize_fresh_times) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Elements are written unpacked with header (2 << 3) | 0 = 0x10 each, so [9, 4] becomes
        // 0x10 0x09 0x10 0x04.
        if((list = obj.prize_pool) != null)
        {
            foreach(int var in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 is read as a single int32, and field 2 adds values to prize_pool from either a
    /// packed block or a run of unpacked headers. Every other number is kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            global::System.Collections.Generic.List<int> list;
            switch(num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.prize_fresh_times = val;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    list = obj.prize_pool;
                    if(list == null)
                    {
                        list = new global::System.Collections.Generic.List<int>();
                    }
                    // A packed block here is header 0x12, a length, then the varints back to back;
                    // the loop below reads varints until that length is used up.
                    if(source.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        val = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while(source.TryReadFieldHeader(val));
                    }
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes each record as its own length-delimited field 1, with header (1 &lt;&lt; 3) | 2 =
    /// 0x0A and a length prefix. Protobuf packs only scalar types, so a list of messages is never
    /// written as a single block.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO), obj.GetType());
        }
        global::System.Collections.Generic.List<WelvoVo.INJECT_RECORD_PROTO> list;
        if((list = obj.record_list) != null)
        {
            foreach(WelvoVo.INJECT_RECORD_PROTO var in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var, dest);
                Write(var, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Collects every field 1 occurrence into record_list as a separate record. All other field
    /// numbers go to extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    global::System.Collections.Generic.List<WelvoVo.INJECT_RECORD_PROTO> list = obj.record_list;
                    if(list == null)
                    {
                        list = new global::System.Collections.Generic.List<WelvoVo.INJECT_RECORD_PROTO>();
                    }
                    // The record's field number is saved so that TryReadFieldHeader keeps the loop
                    // going only while the next header is field 1 again.
                    int val = source.FieldNumber;

                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each record is read starting from null, so every occurrence becomes a
                        // new instance. This differs from the task field of the flag data reader,
                        // which merges into the existing value.
                        WelvoVo.INJECT_RECORD_PROTO val2 = Read((WelvoVo.INJECT_RECORD_PROTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(val2);
                    }
                    while(source.TryReadFieldHeader(val));
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_INJECT_RECORD_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes each line_list entry as a length-delimited field 1, then my_line_id as a field 2
    /// varint with header 0x10, skipped when zero, and finally any retained unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO), obj.GetType());
        }
        global::System.Collections.Generic.List<WelvoVo.LINE_LIST_PROTO> list;
        int val;
        if((list = obj.line_list) != null)
        {
            foreach(WelvoVo.LINE_LIST_PROTO var in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var, dest);
                Write(var, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if((val = obj.my_line_id) != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// val is reused in this reader: in case 1 it holds the field number for the repeat loop, and
    /// in case 2 it holds the int32 value read for my_line_id.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            global::System.Collections.Generic.List<WelvoVo.LINE_LIST_PROTO> list;
            int val;
            switch(num)
            {
                default:
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    list = obj.line_list;
                    if(list == null)
                    {
                        list = new global::System.Collections.Generic.List<WelvoVo.LINE_LIST_PROTO>();
                    }
                    val = source.FieldNumber;

                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each line entry is read from null inside its own sub-item, so entries
                        // never merge with one another or with earlier elements of the list.
                        WelvoVo.LINE_LIST_PROTO val2 = Read((WelvoVo.LINE_LIST_PROTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(val2);
                    }
                    while(source.TryReadFieldHeader(val));
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.my_line_id = val;
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new WelvoVo.LOGIC_SC_GET_LINE_LIST_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes only player_list, one length-delimited field 1 per player with header 0x0A; a null or
    /// empty list emits no player bytes. Any retained unknown fields are appended afterwards.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO), obj.GetType());
        }
        global::System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO> list;
        if((list = obj.player_list) != null)
        {
            foreach(WelvoVo.CAN_TEAM_PLAYER_PROTO var in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed block, the CAN_TEAM_PLAYER_PROTO overload
                // of Write fills it, and EndSubItem closes it so that the prefix matches the
                // player's encoded size.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var, dest);
                Write(var, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
