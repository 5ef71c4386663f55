/*
 * Gives the WelvoVoSerializer type model protobuf read and write routines for a set of fight
 * request messages, as one Write and one Read overload per message type. Each Write first requires
 * the object's runtime type to be exactly the declared message type. It then emits every
 * non-default known field as a field header plus a varint or a length-prefixed string, in
 * ascending field-number order, and finishes with any extension data the object holds. Each Read
 * loops over field headers until the reader reports the end of the message, assigns the fields it
 * knows and stores all other fields as extension data, so unknown fields survive a read followed
 * by a write. Read either fills the instance passed in or creates and registers a new one, and it
 * never returns null. Every routine is private and static, works only through the ProtoWriter or
 * ProtoReader it is handed, and keeps no state between calls.
 */
using WelvoVo;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;

    public sealed partial class WelvoVoSerializer : TypeModel
    {
        /// <summary>
        /// The message has no known fields, so the only bytes written are whatever extension data
        /// an earlier Read stored on this instance.
        /// </summary>
        private static void Write(FIGHT_CS_COMPOUND_RUNE_PROTO obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            // Matching is exact, not assignable: an instance of a derived class throws before
            // anything is written, so subclass data is never silently dropped.
            if (type != typeof(FIGHT_CS_COMPOUND_RUNE_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_COMPOUND_RUNE_PROTO), type);
            }
            // Extension data is written after the known fields, so fields this model does not
            // recognise are passed through unchanged.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// A null obj means "create a new message"; a non-null obj is merged into, keeping values
        /// for fields absent from the stream. With no known fields, every header read here takes
        /// the extension path.
        /// </summary>
        private static FIGHT_CS_COMPOUND_RUNE_PROTO Read(FIGHT_CS_COMPOUND_RUNE_PROTO obj, ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the
            // loop; positive values are field numbers.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily, at the first field, so a caller-supplied obj is
                // reused and is never replaced.
                if (obj == null)
                {
                    FIGHT_CS_COMPOUND_RUNE_PROTO item = new FIGHT_CS_COMPOUND_RUNE_PROTO();
                    // Registering the new instance with the reader before its fields are consumed
                    // lets the reader track it as the current object.
                    ProtoReader.NoteObject(item, source);
                    obj = item;
                }
                // Reading the payload into the extension store both consumes the field, so the
                // next header can be read, and keeps it for a later Write.
                source.AppendExtensionData(obj);
            }
            // Empty input still yields a fresh, registered instance, so callers always receive a
            // non-null message.
            if (obj == null)
            {
                FIGHT_CS_COMPOUND_RUNE_PROTO created = new FIGHT_CS_COMPOUND_RUNE_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes two int32 fields: target as field 1 and index as field 2, both with the varint
        /// wire type.
        /// </summary>
        private static void Write(FIGHT_CS_DS_TARGET_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_DS_TARGET_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_DS_TARGET_PROTO), objType);
            }
            int target = obj.target;
            // Zero is treated as the default and omitted entirely; for example target = 5 produces
            // the two bytes 0x08 0x05, where 0x08 is (1 << 3) | 0 for field 1, varint.
            if (target != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(target, dest);
            }
            int index = obj.index;
            // For example index = 300 becomes 0x10 0xAC 0x02. A negative int32 is sign-extended
            // under the varint wire type and takes ten bytes.
            if (index != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(index, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Fields may arrive in any order. If a field number repeats, each assignment overwrites
        /// the previous one, so the last value in the stream wins.
        /// </summary>
        private static FIGHT_CS_DS_TARGET_PROTO Read(FIGHT_CS_DS_TARGET_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_DS_TARGET_PROTO item = new FIGHT_CS_DS_TARGET_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    // Because zeros were never written, an absent field leaves target as the
                    // instance already held it, whether set by the constructor or by the caller's
                    // object.
                    obj.target = source.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_DS_TARGET_PROTO item = new FIGHT_CS_DS_TARGET_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.index = source.ReadInt32();
                }
                else
                {
                    // Any other field number, for example a field 3 from a newer sender, is kept
                    // as extension data rather than discarded.
                    if (obj == null)
                    {
                        FIGHT_CS_DS_TARGET_PROTO item = new FIGHT_CS_DS_TARGET_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            // Reached only when the stream had no fields at all and no instance was supplied.
            if (obj == null)
            {
                FIGHT_CS_DS_TARGET_PROTO created = new FIGHT_CS_DS_TARGET_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a single int32 runeid as field 1. A value of 0 produces no field bytes, so only
        /// extension data, if any, follows.
        /// </summary>
        private static void Write(FIGHT_CS_EXCHANGE_POINT_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_EXCHANGE_POINT_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_EXCHANGE_POINT_PROTO), objType);
            }
            int runeid = obj.runeid;
            if (runeid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(runeid, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Only field 1 maps to runeid. Every other field number is preserved as extension data on
        /// the same instance.
        /// </summary>
        private static FIGHT_CS_EXCHANGE_POINT_PROTO Read(FIGHT_CS_EXCHANGE_POINT_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_EXCHANGE_POINT_PROTO item = new FIGHT_CS_EXCHANGE_POINT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    // ReadInt32 decodes the varint. A repeated field 1 overwrites the earlier
                    // value.
                    obj.runeid = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_EXCHANGE_POINT_PROTO item = new FIGHT_CS_EXCHANGE_POINT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_EXCHANGE_POINT_PROTO created = new FIGHT_CS_EXCHANGE_POINT_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes param as field 1 with the length-delimited wire type; for example "abc" becomes
        /// 0x0A 0x03 followed by the three UTF-8 bytes.
        /// </summary>
        private static void Write(FIGHT_CS_GM_COMMAND_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_GM_COMMAND_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_GM_COMMAND_PROTO), objType);
            }
            string param = obj.param;
            // Null and the empty string are both omitted, so after a round trip a reader cannot
            // tell them apart: either way param keeps the value the receiving instance already
            // had.
            if ((param != null) && (param != ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(param, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Same merge rules as the other Read overloads; field 1 is read as a length-prefixed
        /// string.
        /// </summary>
        private static FIGHT_CS_GM_COMMAND_PROTO Read(FIGHT_CS_GM_COMMAND_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_GM_COMMAND_PROTO item = new FIGHT_CS_GM_COMMAND_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    string str = source.ReadString();
                    // A null result leaves the existing param untouched instead of overwriting it
                    // with null.
                    if (str != null)
                    {
                        obj.param = str;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_GM_COMMAND_PROTO item = new FIGHT_CS_GM_COMMAND_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_GM_COMMAND_PROTO created = new FIGHT_CS_GM_COMMAND_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes skillID as varint field 1, omitted when it is 0; for example skillID = 12 gives
        /// 0x08 0x0C.
        /// </summary>
        private static void Write(FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO), objType);
            }
            int skillID = obj.skillID;
            if (skillID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(skillID, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 fills skillID; the remaining fields go to extension data so that a later Write
        /// can re-emit them.
        /// </summary>
        private static FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO Read(FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO item = new FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.skillID = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO item = new FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO created = new FIGHT_CS_LEARN_PASSIVE_SKILL_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Like the compound-rune routine, this message has no known fields and only re-emits
        /// stored extension data after the exact-type check.
        /// </summary>
        private static void Write(FIGHT_CS_LEAVE_FIGHT_PROTO obj, ProtoWriter dest)
        {
            Type type = obj.GetType();
            if (type != typeof(FIGHT_CS_LEAVE_FIGHT_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_LEAVE_FIGHT_PROTO), type);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field header takes the extension path. An empty stream with a null obj returns a
        /// new registered instance.
        /// </summary>
        private static FIGHT_CS_LEAVE_FIGHT_PROTO Read(FIGHT_CS_LEAVE_FIGHT_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (obj == null)
                {
                    FIGHT_CS_LEAVE_FIGHT_PROTO item = new FIGHT_CS_LEAVE_FIGHT_PROTO();
                    ProtoReader.NoteObject(item, source);
                    obj = item;
                }
                source.AppendExtensionData(obj);
            }
            if (obj == null)
            {
                FIGHT_CS_LEAVE_FIGHT_PROTO created = new FIGHT_CS_LEAVE_FIGHT_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Uses the same layout as the passive-skill message (int32 skillID as field 1), so the two
        /// payloads are byte-identical for equal values and cannot be distinguished by their bytes
        /// alone.
        /// </summary>
        private static void Write(FIGHT_CS_LERAN_SKILL_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_LERAN_SKILL_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_LERAN_SKILL_PROTO), objType);
            }
            int skillID = obj.skillID;
            if (skillID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(skillID, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 is decoded into skillID; any other field is stored as extension data and a
        /// repeated field 1 keeps the last value.
        /// </summary>
        private static FIGHT_CS_LERAN_SKILL_PROTO Read(FIGHT_CS_LERAN_SKILL_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_LERAN_SKILL_PROTO item = new FIGHT_CS_LERAN_SKILL_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.skillID = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_LERAN_SKILL_PROTO item = new FIGHT_CS_LERAN_SKILL_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_LERAN_SKILL_PROTO created = new FIGHT_CS_LERAN_SKILL_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// entityID is unsigned and written with WriteUInt32, so a value above int.MaxValue takes
        /// at most five varint bytes, unlike a negative int32.
        /// </summary>
        private static void Write(FIGHT_CS_PICKUP_EQUIP_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_PICKUP_EQUIP_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_PICKUP_EQUIP_PROTO), objType);
            }
            uint entityID = obj.entityID;
            if (entityID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(entityID, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// ReadUInt32 matches the unsigned encoding used by Write; 0 is never on the wire, so
        /// absence leaves entityID as it was.
        /// </summary>
        private static FIGHT_CS_PICKUP_EQUIP_PROTO Read(FIGHT_CS_PICKUP_EQUIP_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_PICKUP_EQUIP_PROTO item = new FIGHT_CS_PICKUP_EQUIP_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.entityID = source.ReadUInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_PICKUP_EQUIP_PROTO item = new FIGHT_CS_PICKUP_EQUIP_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_PICKUP_EQUIP_PROTO created = new FIGHT_CS_PICKUP_EQUIP_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes entityID as unsigned varint field 1 and index as signed varint field 2. Each is
        /// skipped when it is 0, so all-zero values with no extension data produce an empty
        /// message.
        /// </summary>
        private static void Write(FIGHT_CS_PICKUP_RUNE_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_PICKUP_RUNE_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_PICKUP_RUNE_PROTO), objType);
            }
            uint entityID = obj.entityID;
            if (entityID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(entityID, dest);
            }
            int index = obj.index;
            if (index != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(index, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// The two known fields are decoded with the matching signed or unsigned reader; anything
        /// else is kept as extension data.
        /// </summary>
        private static FIGHT_CS_PICKUP_RUNE_PROTO Read(FIGHT_CS_PICKUP_RUNE_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_PICKUP_RUNE_PROTO item = new FIGHT_CS_PICKUP_RUNE_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.entityID = source.ReadUInt32();
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_PICKUP_RUNE_PROTO item = new FIGHT_CS_PICKUP_RUNE_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.index = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_PICKUP_RUNE_PROTO item = new FIGHT_CS_PICKUP_RUNE_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_PICKUP_RUNE_PROTO created = new FIGHT_CS_PICKUP_RUNE_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Same shape as the exchange-point message: one int32 runeid as field 1, omitted at 0.
        /// </summary>
        private static void Write(FIGHT_CS_SELECT_RUNE_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_SELECT_RUNE_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_SELECT_RUNE_PROTO), objType);
            }
            int runeid = obj.runeid;
            if (runeid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(runeid, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 fills runeid; other fields are preserved as extension data for the next Write.
        /// </summary>
        private static FIGHT_CS_SELECT_RUNE_PROTO Read(FIGHT_CS_SELECT_RUNE_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_SELECT_RUNE_PROTO item = new FIGHT_CS_SELECT_RUNE_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.runeid = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_SELECT_RUNE_PROTO item = new FIGHT_CS_SELECT_RUNE_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_SELECT_RUNE_PROTO created = new FIGHT_CS_SELECT_RUNE_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes taunt_type as field 1 and taunt_id as field 2, both int32 varints; for example
        /// type 1 with id 0 gives just 0x08 0x01.
        /// </summary>
        private static void Write(FIGHT_CS_TAUNT_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_TAUNT_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_TAUNT_PROTO), objType);
            }
            int tauntType = obj.taunt_type;
            if (tauntType != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tauntType, dest);
            }
            int tauntId = obj.taunt_id;
            if (tauntId != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tauntId, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Either field may be absent or repeated; absent ones keep the instance's existing value
        /// and the last occurrence of a repeated one wins.
        /// </summary>
        private static FIGHT_CS_TAUNT_PROTO Read(FIGHT_CS_TAUNT_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TAUNT_PROTO item = new FIGHT_CS_TAUNT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.taunt_type = source.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TAUNT_PROTO item = new FIGHT_CS_TAUNT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.taunt_id = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TAUNT_PROTO item = new FIGHT_CS_TAUNT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_TAUNT_PROTO created = new FIGHT_CS_TAUNT_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes four optional fields in order 1 to 4: bulletID, the unsigned targetID, blockX and
        /// blockY. For example bulletID = 7, targetID = 0, blockX = 2 and blockY = 0 gives 0x08
        /// 0x07 0x18 0x02.
        /// </summary>
        private static void Write(FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO), objType);
            }
            int bulletID = obj.bulletID;
            if (bulletID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(bulletID, dest);
            }
            uint targetID = obj.targetID;
            // targetID is unsigned and written with WriteUInt32, so Read must use ReadUInt32 for
            // field 2 to keep values above int.MaxValue intact.
            if (targetID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(targetID, dest);
            }
            int blockX = obj.blockX;
            if (blockX != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(blockX, dest);
            }
            int blockY = obj.blockY;
            if (blockY != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(blockY, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reading does not depend on field order, so a sender that emits fields 4, 3, 2, 1 fills
        /// the same members. Unknown numbers are kept as extension data.
        /// </summary>
        private static FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO Read(FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO item = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.bulletID = source.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO item = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.targetID = source.ReadUInt32();
                }
                else if (field == 3)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO item = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.blockX = source.ReadInt32();
                }
                else if (field == 4)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO item = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    // blockY reads the same way as blockX; note that a negative coordinate was
                    // sent as a ten-byte sign-extended varint.
                    int value = source.ReadInt32();
                    obj.blockY = value;
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO item = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO created = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes index as int32 varint field 1, skipped when it is 0, followed by any stored
        /// extension data.
        /// </summary>
        private static void Write(FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO obj, ProtoWriter dest)
        {
            Type objType = obj.GetType();
            if (objType != typeof(FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO))
            {
                ThrowUnexpectedSubtype(typeof(FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO), objType);
            }
            int index = obj.index;
            if (index != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(index, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 fills index; other fields are kept as extension data. An empty stream still
        /// returns a new, registered instance.
        /// </summary>
        private static FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO Read(FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (obj == null)
                    {
                        FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO item = new FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    obj.index = source.ReadInt32();
                }
                else
                {
                    if (obj == null)
                    {
                        FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO item = new FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO();
                        ProtoReader.NoteObject(item, source);
                        obj = item;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO created = new FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
    }
