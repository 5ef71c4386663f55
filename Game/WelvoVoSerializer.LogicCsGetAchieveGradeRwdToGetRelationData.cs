/*
 * Maps a set of message types to and from the protobuf wire format through paired static Write and
 * Read overloads on the shared serializer model, one pair per type. Each Write first refuses any
 * subclass of the exact type, then emits its known fields in ascending field-number order, leaving
 * out those equal to zero, and finally replays unknown fields the object kept from an earlier
 * read. Each Read loops over field headers until the reader reports the end of the message. It
 * creates and registers an instance only when one is first needed, stores known fields and hands
 * every other field number to the object's extension data. Because an absent field leaves the
 * target untouched, reading into an existing object merges into it rather than replacing it.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO: its one field, grade, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Requires a non-null obj, since GetType is called on it directly; an instance of a
        // derived type is refused by ThrowUnexpectedSubtype, so this overload only ever encodes
        // the exact declared type.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO), obj.GetType());
        {
            // Zero is the default and is left off the wire, so a grade of 0 adds no bytes; a
            // reader that sees no field 1 keeps whatever grade its target already had, which is 0
            // for a fresh instance.
            int val = obj.grade;
            if (val != default(int))
            {
                // Field 1 with the varint wire type gives the tag byte (1 << 3) | 0 = 0x08, so a
                // grade of 3 is encoded as the two bytes 08 03.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // A negative grade is sign-extended to 64 bits under the protobuf varint rules, so
                // -1 takes ten bytes after the tag rather than one.
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Runs last so that fields captured as unknown on an earlier read are written again after
        // the known ones and survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO Read(WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the message or
        // enclosing sub-item, which ends the loop; fields may arrive in any order, and a repeated
        // field number overwrites the earlier value.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        // The instance is created lazily and registered with the reader through
                        // NoteObject before any data is stored in it, so a caller-supplied obj is
                        // filled in place and never swapped for a new one.
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO(), reader);
                        // Any field number other than 1 is kept, not dropped: the reader copies
                        // its raw bytes into obj's extension data, which the matching Write later
                        // appends back.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO(), reader);
                        // Assigns without checking for zero, so a stream carrying 08 00 explicitly
                        // sets grade to 0 even if obj already held another value.
                        obj.grade = reader.ReadInt32();
                        break;
                    }
            }
        }
        // Covers an empty payload: with no field headers the loop body never runs, so this is
        // where the instance is made, and zero bytes of input still return a non-null object.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_GRADE_RWD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_ACHIEVE_RWD_PROTO: its one field, achieve_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type guard as every other Write here; obj must not be null.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO), obj.GetType());
        {
            // An achieve_id of 0 produces the same bytes as an object that never set it, so the
            // receiver cannot tell the two apart.
            int val = obj.achieve_id;
            if (val != default(int))
            {
                // Tag 0x08 again; an achieve_id of 150 becomes 08 96 01, because 150 needs two
                // varint bytes: 0x96 holds the low seven bits with the continuation bit set and
                // 0x01 holds the rest.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_ACHIEVE_RWD_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO Read(WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Each header read moves past the tag, so a case body only has to consume the value that
        // follows it.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO(), reader);
                        // Field numbers other than 1 are stored rather than rejected, so extra
                        // fields in the stream do not make the read fail.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO(), reader);
                        // If field 1 appears more than once, each occurrence overwrites the last,
                        // so the final value in the stream wins.
                        obj.achieve_id = reader.ReadInt32();
                        break;
                    }
            }
        }
        // Guarantees a non-null result when the message body is empty.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_ACHIEVE_RWD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_BGM_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_BGM_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact-type check and the extension replay run, so an instance with no retained
        // unknown data serializes to zero bytes.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_BGM_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_BGM_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_BGM_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_BGM_PROTO Read(WelvoVo.LOGIC_CS_GET_BGM_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // This type declares no field numbers, so every header read here falls into the default
        // branch.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_BGM_PROTO(), reader);
                        // Even field 1 lands here and is kept as extension data, so whatever
                        // fields arrive are written back by the matching Write instead of being
                        // lost.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // For the usual empty payload the loop never runs and this line creates the returned
        // instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_BGM_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_CAN_TEAM_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check throws before anything is appended, so a subclass never has its
        // extension data written out under this type.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_CAN_TEAM_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO Read(WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // With no known fields the switch holds only the default branch; the loop still runs until
        // ReadFieldHeader returns 0.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        // The instance has to exist before AppendExtensionData, because the
                        // unknown bytes are stored on the object itself.
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // When the caller passed an obj in, it is returned as-is apart from any extension data
        // appended to it.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_CAN_TEAM_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_DO_PRIZE_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // Emits nothing of its own, so the output length equals the size of the retained unknown
        // fields.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_DO_PRIZE_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO Read(WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO(), reader);
                        // Keeps each unrecognised field on the object so it is not lost between a
                        // Read and a later Write.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Yields a fresh, registered instance for an empty body.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_DO_PRIZE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_DS_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // A fieldless message: after the type check, only preserved unknown fields are written.
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_DS_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Reads until the end marker; there is no case to match, so every field goes to extension
        // data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Ensures a non-null return even when no header was read.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_DS_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_FLAG_BOX_PROTO: its one field, player_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO), obj.GetType());
        {
            // player_id is 64-bit and written as a plain varint, not zigzag, so a negative id
            // always costs ten bytes, while 0 is left out entirely.
            long val = obj.player_id;
            if (val != default(long))
            {
                // Tag 0x08; a player_id of 300 encodes as 08 AC 02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_FLAG_BOX_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO Read(WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO(), reader);
                        // ReadInt64 brings the varint back over the full 64-bit range, so ids
                        // above int.MaxValue survive the round trip.
                        obj.player_id = reader.ReadInt64();
                        break;
                    }
            }
        }
        // An empty body still yields a registered instance, with player_id 0.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FLAG_BOX_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_FLAG_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO), obj.GetType());
        // With no declared fields, the output is just the retained unknown data, if any.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_FLAG_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Every field number falls through to the default branch.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Creates the instance when the payload had no fields.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FLAG_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO), obj.GetType());
        // Nothing but the replay of preserved unknown fields follows the type check.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO Read(WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Loops over headers until 0; none is recognised, so each goes to extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Returns a fresh, registered instance for an empty payload.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_INJECT_RECORD_PROTO: its one field, tar_player_id, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO), obj.GetType());
        {
            // Same encoding as the other 64-bit ids here: left out when 0, otherwise tag 0x08
            // followed by a varint.
            long val = obj.tar_player_id;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_INJECT_RECORD_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO Read(WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO(), reader);
                        // If field 1 repeats, the last occurrence replaces earlier ones.
                        obj.tar_player_id = reader.ReadInt64();
                        break;
                    }
            }
        }
        // A stream without field 1 yields an instance whose tar_player_id stays 0.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_INJECT_RECORD_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_LINE_LIST_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO), obj.GetType());
        // Only preserved unknown fields are written after the type check.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_LINE_LIST_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO Read(WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // No known field numbers, so the switch only keeps unknown data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Covers the empty-body case with a new, registered instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_LINE_LIST_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO), obj.GetType());
        // A fieldless message whose encoded size is just that of its retained extension data.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Every field read here is treated as unknown.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO(), reader);
                        // Unknown bytes are attached to obj so the matching Write can emit them
                        // again.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Returns a non-null instance even for zero input bytes.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO), obj.GetType());
        // After the type check, only preserved unknown fields are appended.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Continues until ReadFieldHeader returns 0; all fields go to extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Creates the instance when no header was present.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_OWN_FACE_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO), obj.GetType());
        // No known fields: the output is the retained extension data alone.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_OWN_FACE_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO Read(WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Every header is routed to the default branch.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // An empty payload still produces a registered instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_OWN_FACE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_OWN_SKIN_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO), obj.GetType());
        // Only preserved unknown fields follow the exact-type check.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_OWN_SKIN_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO Read(WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // All field numbers are unknown to this type and are retained.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Ensures a non-null return for an empty payload.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_OWN_SKIN_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_PRIZE_DATA_PROTO: no fields of its own, only then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO), obj.GetType());
        // A fieldless message; only its retained unknown data is written.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_PRIZE_DATA_PROTO; every field is unknown and kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // Loops until the end marker, keeping each field as extension data.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Creates the instance when the stream held no fields.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_PRIZE_DATA_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LOGIC_CS_GET_RELATION_DATA_PROTO: its one field, data_type, then any preserved unknown fields.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO), obj.GetType());
        {
            // A data_type of 0 is never sent, so it produces the same bytes as an unset value; a
            // data_type of 2 is sent as 08 02.
            int val = obj.data_type;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields retained from an earlier read go out after data_type.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads LOGIC_CS_GET_RELATION_DATA_PROTO, with field numbers matching its Write.
    /// </summary>
    private static WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO Read(WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO(), reader);
                        // Stores the decoded 32-bit value with no range check, so any int the
                        // sender chose is accepted.
                        obj.data_type = reader.ReadInt32();
                        break;
                    }
            }
        }
        // With no field 1 present, data_type stays at the target's existing value, 0 for a new
        // instance.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO(), reader);
        return obj;
    }
}
