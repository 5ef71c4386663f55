/*
 * Encodes and decodes a set of server-to-client message objects with protobuf-net's low-level
 * ProtoWriter and ProtoReader, one static Write/Read overload pair per message type inside a
 * TypeModel subclass. Each Write rejects subclasses and emits known fields in ascending
 * field-number order. It skips scalars equal to their default (0, or a null or empty string),
 * writes each list element as its own length-delimited sub-message through the element type's
 * Write overload, and ends by re-emitting any stored extension data. Each Read walks field headers
 * until the end of the message, creating the target object only when the first header arrives. It
 * assigns known fields, keeps unrecognised ones as extension data so they survive a round trip,
 * and returns a default-valued object when the input holds no fields at all.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel
{
    /// <summary>
    /// Writes result as field 1 with varint wire type, and writes nothing for it when result is 0.
    /// For example, result 3 becomes the tag byte 0x08 ((1 &lt;&lt; 3) | 0) followed by 0x03. A
    /// negative value takes ten bytes, because protobuf int32 varints are sign-extended to 64 bits.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO instance, ProtoWriter writer)
    {
        // The check compares exact runtime types, so any derived instance throws here instead of
        // being written with only the base type's fields.
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO), instance.GetType());
        }
        int result = instance.result;
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        // Unknown fields captured by an earlier Read are appended after the known ones, so fields
        // this code does not model are passed through unchanged.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// When a non-null instance is passed in, it is merged into, with fields present in the stream
    /// overwriting its values. Otherwise a new one is built. ReadFieldHeader returns 0 at the end
    /// of the current message or sub-message, which ends the loop.
    /// </summary>
    private static WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO Read(WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits until a header has been seen, so a caller-supplied instance is filled
            // in place. NoteObject is called on the new object straight away, before any of its
            // fields are read.
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                // If field 1 appears more than once, each occurrence overwrites the previous one,
                // so the last value in the stream wins.
                instance.result = reader.ReadInt32();
            }
            else
            {
                // Any field number other than 1 is kept verbatim on the instance rather than
                // skipped, so a later Write emits it again.
                reader.AppendExtensionData(instance);
            }
        }
        // With empty input the loop body never runs, so this step makes sure the caller still gets
        // an object (result = 0) and never null.
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_NOTIFY_FLAG_RESULT_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// This message type has no modelled fields, so its encoding consists only of its extension
    /// data. An instance that was never read from a stream therefore encodes to zero bytes.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every header that arrives is unknown to this type, so each field is stored as extension
    /// data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO Read(WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_NOTIFY_HAS_REWARD_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Each element of item_list is written under field number 1 with the length-delimited wire
    /// type. StartSubItem and EndSubItem bracket the nested Write so that the element's byte length
    /// is recorded ahead of its contents.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO), instance.GetType());
        }
        List<WelvoVo.ITEM_DATA_PROTO> items = instance.item_list;
        // A null list and an empty list both produce no bytes for field 1, so a reader cannot tell
        // them apart.
        if (items != null)
        {
            foreach (WelvoVo.ITEM_DATA_PROTO item in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO Read(WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                // When item_list is already non-null, for example on a merged instance or after an
                // earlier run of field 1, new elements are added after the existing ones.
                List<WelvoVo.ITEM_DATA_PROTO> items = instance.item_list ?? new List<WelvoVo.ITEM_DATA_PROTO>();
                int fieldNumber = reader.FieldNumber;
                // The outer loop has already consumed the first field-1 header, so the body runs
                // once before any further check. TryReadFieldHeader then consumes the next header
                // only if it is field 1 again. For example, three consecutive field-1 entries are
                // all read in this one pass, and a following field-2 header is left for the outer
                // loop.
                do
                {
                    // StartSubItem reads the element's length prefix and confines the reader to
                    // those bytes until EndSubItem restores the enclosing bounds. This is why the
                    // nested Read stops at the element's end instead of running into the parent's
                    // remaining fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the element's Read create a fresh element for each entry
                    // instead of merging into an existing one.
                    WelvoVo.ITEM_DATA_PROTO item = Read((WelvoVo.ITEM_DATA_PROTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_OPEN_BOX_RET_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// The same repeated-sub-message pattern as item_list is used here, for the reward list under
    /// field 1. Each element is encoded by the REWARD_INFO_PROTO Write overload.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO), instance.GetType());
        }
        List<WelvoVo.REWARD_INFO_PROTO> rewards = instance.reward;
        if (rewards != null)
        {
            foreach (WelvoVo.REWARD_INFO_PROTO reward in rewards)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO Read(WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                // Existing rewards on the instance, when the list is non-null, are kept, and the
                // newly read elements follow them.
                List<WelvoVo.REWARD_INFO_PROTO> rewards = instance.reward ?? new List<WelvoVo.REWARD_INFO_PROTO>();
                int fieldNumber = reader.FieldNumber;
                // This runs once for the header already read, then repeats while the next header
                // is also field 1.
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    WelvoVo.REWARD_INFO_PROTO reward = Read((WelvoVo.REWARD_INFO_PROTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    rewards.Add(reward);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// This message type has no modelled fields either, so only extension data is written.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// All incoming fields land in extension data. Empty input yields a default instance.
    /// </summary>
    private static WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO Read(WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_PICK_BOX_RET_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// cur_neg_power goes out first as field 1 (varint, omitted when 0), followed by one field-2
    /// sub-message per reward. So a value of 0 with two rewards produces only two field-2 entries.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO), instance.GetType());
        }
        int curNegPower = instance.cur_neg_power;
        if (curNegPower != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(curNegPower, writer);
        }
        List<WelvoVo.REWARD_INFO_PROTO> rewards = instance.reward;
        if (rewards != null)
        {
            foreach (WelvoVo.REWARD_INFO_PROTO reward in rewards)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO Read(WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            // The switch dispatches on field number. Field 2 consumes a whole consecutive run of
            // reward entries in one visit, and any other number falls through to extension data.
            switch (field)
            {
                case 1:
                    instance.cur_neg_power = reader.ReadInt32();
                    break;
                case 2:
                    List<WelvoVo.REWARD_INFO_PROTO> rewards = instance.reward ?? new List<WelvoVo.REWARD_INFO_PROTO>();
                    // The captured number is the one just read (2 here), and TryReadFieldHeader
                    // matches against it to decide whether the run continues.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        WelvoVo.REWARD_INFO_PROTO reward = Read((WelvoVo.REWARD_INFO_PROTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        rewards.Add(reward);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_PICK_DS_REWARD_RET_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// reward_index is the only modelled field. It is written as field 1 and omitted when 0, so a 0
    /// index reads back as the type's default.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO), instance.GetType());
        }
        int rewardIndex = instance.reward_index;
        if (rewardIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardIndex, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// The last occurrence of field 1 determines reward_index. Other fields are kept as extension
    /// data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO Read(WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.reward_index = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_PICK_TASK_REWARD_RET_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes up to seven fields in number order: five ints (1, 2, 3, 4, 6) and two strings (5, 7).
    /// For example, money 5, level 2 and name "a" with everything else default produce only fields
    /// 1, 3 and 5.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO), instance.GetType());
        }
        int money = instance.money;
        if (money != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(money, writer);
        }
        int xp = instance.xp;
        if (xp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xp, writer);
        }
        int level = instance.level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int skin = instance.skin;
        if (skin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(skin, writer);
        }
        string name = instance.name;
        // A string is written only when it is neither null nor empty, so null and "" both encode
        // to nothing and read back as the instance's existing value.
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int vipLevel = instance.viplevel;
        if (vipLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vipLevel, writer);
        }
        string factionName = instance.factionName;
        if (factionName != null && factionName != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(factionName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO Read(WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            // The variable is shared by the two string cases, name and factionName, which are the
            // only fields read as strings.
            string text;
            switch (field)
            {
                case 1:
                    instance.money = reader.ReadInt32();
                    break;
                case 2:
                    instance.xp = reader.ReadInt32();
                    break;
                case 3:
                    instance.level = reader.ReadInt32();
                    break;
                case 4:
                    instance.skin = reader.ReadInt32();
                    break;
                case 5:
                    // name is replaced only when a non-null string comes back. A zero-length
                    // field-5 entry in the stream still sets it to an empty string.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        instance.name = text;
                    }
                    break;
                case 6:
                    instance.viplevel = reader.ReadInt32();
                    break;
                case 7:
                    // This is the same rule for factionName as for name above: only a non-null
                    // read result overwrites it.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        instance.factionName = text;
                    }
                    break;
                default:
                    // Fields 8 and above, and any other unlisted numbers, are stored as extension
                    // data.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_PROP_UPDATE_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// bgm_id is written as field 1 varint and skipped when 0.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_REC_BGM_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_REC_BGM_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_REC_BGM_PROTO), instance.GetType());
        }
        int bgmId = instance.bgm_id;
        if (bgmId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bgmId, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads bgm_id from field 1, with the last occurrence winning. All other fields are preserved
    /// as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_REC_BGM_PROTO Read(WelvoVo.LOGIC_SC_REC_BGM_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_REC_BGM_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.bgm_id = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_REC_BGM_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// invite_player_id is a 64-bit value written with WriteInt64 as field 1 varint and skipped
    /// when it is 0L.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO), instance.GetType());
        }
        long invitePlayerId = instance.invite_player_id;
        if (invitePlayerId != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(invitePlayerId, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO Read(WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO();
                ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                // ReadInt64 matches the WriteInt64 encoding, so the full 64-bit range, including
                // negatives, round-trips.
                instance.invite_player_id = reader.ReadInt64();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new WelvoVo.LOGIC_SC_REC_BOX_INVITE_PROTO();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes four fields in number order: ds_player_id as a 64-bit varint in field 1, then
    /// ds_scene, ds_type and ds_crit as 32-bit varints in fields 2 to 4. Each one is skipped when
    /// it is zero.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_REC_DS_PROTO instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(WelvoVo.LOGIC_SC_REC_DS_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_REC_DS_PROTO), instance.GetType());
        }
        long dsPlayerId = instance.ds_player_id;
        if (dsPlayerId != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(dsPlayerId, writer);
        }
        int dsScene = instance.ds_scene;
        if (dsScene != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dsScene, writer);
        }
        int dsType = instance.ds_type;
        if (dsType != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dsType, writer);
        }
        int dsCrit = instance.ds_crit;
        if (dsCrit != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dsCrit, writer);
        }
        // Extension data comes last here too, after all four known fields.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
