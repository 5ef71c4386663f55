/*
 * Converts fight messages to and from the protobuf wire format using protobuf-net's ProtoReader
 * and ProtoWriter, through static Write and Read overloads in this part of the WelvoVoSerializer
 * type model. Each Write first checks that the object is exactly the expected type. It then emits
 * every non-zero scalar member as a varint under a fixed field number and appends any stored
 * extension data. Each Read loops over field headers until the reader reports zero, assigns known
 * field numbers to the matching member and keeps unknown ones as extension data. Read creates the
 * instance lazily, so a null obj is accepted. The field numbers in a Write must match the case
 * labels in the Read of the same type, because that pairing is the whole contract between writer
 * and reader.
 */
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class WelvoVoSerializer: ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null; fields 1 to 4 map to
    /// entityID, damage, heal and isCrit. A field absent from the stream leaves that member as it
    /// already was, so merging into an existing obj only overwrites the fields that are present.
    /// </summary>
    private static WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO Read(WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the current message ends, so
        // the loop stops at the end of this message and does not run on into whatever follows it.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        // Every branch creates the instance on first need and registers it with
                        // NoteObject before any member is set, so the reader knows the object
                        // being built even when the first field seen is an unknown one.
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
                        // Unknown field numbers are not dropped: AppendExtensionData copies the
                        // raw field into the object's extension storage. The Write methods later
                        // re-emit it through ProtoWriter.AppendExtensionData, so fields this code
                        // does not know survive a round trip.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
                        // Field 1 is read as unsigned to match the uint member. If the same field
                        // number appears twice, the later value replaces the earlier one, because
                        // each case simply assigns.
                        obj.entityID = reader.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
                        // damage and heal are plain signed varints read with ReadInt32. A negative
                        // value arrives in the ten-byte sign-extended form that WriteInt32
                        // produces, not in zigzag form.
                        obj.damage = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
                        obj.heal = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
                        // ReadBoolean turns the varint into a bool, so a value of 0 gives false
                        // and 1 gives true.
                        obj.isCrit = reader.ReadBoolean();
                        break;
                    }
            }
        }
        // Reached when the message held no fields at all, such as an empty payload, so the method
        // still returns a fresh instance instead of null.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_EFFECT_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a skill update with fields 1 to 6 (skillID, level, index, coolDown, count, soltLevel)
    /// in ascending order. obj must be non-null, since obj.GetType() is called before anything is
    /// written.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        // An instance of a derived class is rejected with an exception rather than written as this
        // exact type, which would leave out any members the subclass adds.
        if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO), obj.GetType());
        {
            int val = obj.skillID;
            // Zero is the default and is not written, so a zero skillID takes no bytes and a
            // reader sees the field as absent. A message whose members are all zero therefore
            // encodes to nothing but its extension data.
            if (val != default(int))
            {
                // The header packs field number and wire type as (field << 3) | type. Field 1 with
                // Variant (0) is therefore the single byte 0x08, and field 6 further down is 0x30.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // WriteInt32 uses base-128 varints. For example, a skillID of 300 becomes 0xAC
                // 0x02, so the whole field takes three bytes including its header.
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.level;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.index;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.coolDown;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.count;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.soltLevel;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Written after the known fields, so unknown fields kept by Read are emitted again. Their
        // position does not matter to any Read loop, because the loop switches on each field
        // number as it arrives.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the Write above: case labels 1 to 6 must stay in step with the field numbers written
    /// there, or values end up in the wrong member.
    /// </summary>
    private static WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO Read(WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // The default branch is listed first, but C# switch matching does not depend on
                // label order, so only numbers other than 1 to 6 reach it.
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.skillID = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.level = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.index = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.coolDown = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.count = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
                        obj.soltLevel = reader.ReadInt32();
                        break;
                    }
            }
        }
        // An empty message yields a new object with every member at its initial value, which is
        // what Write's output looks like when all six members are zero.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_SKILL_UPDATE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a single-field message: state goes under field 1, is omitted when zero, and is
    /// followed by any extension data.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO), obj.GetType());
        {
            int val = obj.state;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads state from field 1. Any other field number goes to extension storage, so a stream
    /// carrying extra fields still parses.
    /// </summary>
    private static WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO Read(WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO(), reader);
                        obj.state = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_UPDATE_GAME_STATE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a skill-use message with eleven numbered fields. entityID and target go out as
    /// unsigned varints, and the other nine go out as signed Int32 varints.
    /// </summary>
    private static void Write(WelvoVo.FIGHT_SC_USE_SKILL_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_USE_SKILL_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT_SC_USE_SKILL_PROTO), obj.GetType());
        {
            // entityID is a uint compared with default(uint), so only 0 is skipped. Values above
            // int.MaxValue are written with WriteUInt32 and still fit in five varint bytes.
            uint val = obj.entityID;
            if (val != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            int val = obj.skillID;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.result;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            uint val = obj.target;
            if (val != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            // x and y are signed, and WriteInt32 does not zigzag-encode them. A coordinate of -1
            // therefore costs ten bytes, while 0 costs nothing because it is skipped.
            int val = obj.x;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.y;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.level;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // The four clientParam members use fields 8 to 11. Fields 10 and 11 have the headers
            // 0x50 and 0x58, still one byte each, since any field number up to 15 fits in a single
            // header byte.
            int val = obj.clientParam1;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.clientParam2;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.clientParam3;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.clientParam4;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the same eleven fields that the Write above emits. entityID (field 1) and target
    /// (field 4) go through ReadUInt32, so their full unsigned range is preserved.
    /// </summary>
    private static WelvoVo.FIGHT_SC_USE_SKILL_PROTO Read(WelvoVo.FIGHT_SC_USE_SKILL_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.entityID = reader.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.skillID = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.result = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.target = reader.ReadUInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.x = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.y = reader.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.level = reader.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.clientParam1 = reader.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.clientParam2 = reader.ReadInt32();
                        break;
                    }
                case 10:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        obj.clientParam3 = reader.ReadInt32();
                        break;
                    }
                case 11:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
                        // Field 11 is the highest number this Read knows; field 12 or above is
                        // kept as extension data by the default branch.
                        obj.clientParam4 = reader.ReadInt32();
                        break;
                    }
            }
        }
        // A payload with none of the eleven fields still returns an instance. If it held only
        // unknown fields, the instance was already created in the default branch.
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT_SC_USE_SKILL_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// The load-scene confirmation has no fields of its own, so Write only checks the exact type
    /// and then appends whatever extension data the object carries.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// With no known fields, every field number falls to the default branch, so the loop only
    /// collects extension data. An empty message returns a fresh instance.
    /// </summary>
    private static WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO Read(WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a move message with eight signed fields: x and y (1, 2), nextX and nextY (3, 4), dir
    /// (5), speed (6), and dirX and dirY (7, 8). Each field is omitted when its value is zero.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_CS_MOVE_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_CS_MOVE_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_CS_MOVE_PROTO), obj.GetType());
        {
            // Here x is field 1, while in FIGHT_SC_USE_SKILL_PROTO x is field 5; field numbers
            // belong to each message type, not to the member name.
            int val = obj.x;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.y;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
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
            int val = obj.dirX;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.dirY;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the eight move fields back into the same members. Because Write never sends zeros and
    /// absent fields are left untouched, reusing an existing obj keeps its old value for any member
    /// the sender had at zero.
    /// </summary>
    private static WelvoVo.FIGHT2_CS_MOVE_PROTO Read(WelvoVo.FIGHT2_CS_MOVE_PROTO obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.x = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.y = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.nextX = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.nextY = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.dir = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.speed = reader.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.dirX = reader.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
                        obj.dirY = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_CS_MOVE_PROTO(), reader);
        return obj;
    }

    /// <summary>
    /// Writes one entity's score entry: entityID (field 1, unsigned), socre (field 2) and rank
    /// (field 3), each skipped when zero.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_ENTITY_SCORE_DATA obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_ENTITY_SCORE_DATA))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_ENTITY_SCORE_DATA), obj.GetType());
        {
            uint val = obj.entityID;
            if (val != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            int val = obj.socre;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.rank;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Called even when every member is zero, so extension fields captured by Read are still
        // carried along.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a score entry. A rank or socre of zero cannot be told apart from a missing field,
    /// because Write never emits zeros.
    /// </summary>
    private static WelvoVo.FIGHT2_ENTITY_SCORE_DATA Read(WelvoVo.FIGHT2_ENTITY_SCORE_DATA obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_ENTITY_SCORE_DATA(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
                case 1:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_ENTITY_SCORE_DATA(), reader);
                        obj.entityID = reader.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_ENTITY_SCORE_DATA(), reader);
                        obj.socre = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_ENTITY_SCORE_DATA(), reader);
                        obj.rank = reader.ReadInt32();
                        break;
                    }
            }
        }
        if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new WelvoVo.FIGHT2_ENTITY_SCORE_DATA(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the remaining-time message: leftTime goes under field 1 as a signed varint, followed
    /// by any extension data.
    /// </summary>
    private static void Write(WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.FIGHT2_SC_LEFT_TIME_PROTO), obj.GetType());
        {
            // A leftTime of 0 produces no field 1 at all. A value of 60 is written as the two
            // bytes 0x08 0x3C.
            int val = obj.leftTime;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
