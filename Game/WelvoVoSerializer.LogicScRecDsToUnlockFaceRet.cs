/*
 * Converts a set of game message objects to and from the protocol-buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of a partial TypeModel class. Every Write
 * method here rejects an instance whose runtime type is not exactly the declared one. It then
 * writes the known fields in ascending field-number order, leaving out zero numbers, null
 * references and zero-length strings, and finishes with any extension data kept on the object.
 * Every Read method loops over field headers until the reader reports none left, creating the
 * target object on the first field or at the end, so even an empty message yields an instance.
 * Unrecognised field numbers are stored as extension data, which the matching Write emits again,
 * and nested messages pass through sub-item tokens that bracket a call to the nested type's
 * overload.
 */
using System.Collections.Generic;
using WelvoVo;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel
{
    /// <summary>
    /// Fills a LOGIC_SC_REC_DS_PROTO from the current message. Field 1 is read as a 64-bit integer
    /// into ds_player_id, and fields 2, 3 and 4 as 32-bit integers into ds_scene, ds_type and
    /// ds_crit. A caller may pass an existing instance to merge into, where incoming fields
    /// overwrite its members and absent ones leave them as they were; passing null lets the method
    /// create the instance.
    /// </summary>
    private static LOGIC_SC_REC_DS_PROTO Read(LOGIC_SC_REC_DS_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or zero when the message or current
        // sub-item is exhausted, which ends the loop; if a field appears twice in the stream it is
        // read twice and the later value wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num;
            // The boolean switch splits field 1, handled by the case false branch further down,
            // from every other field number, which falls to default and is sorted there by the
            // nested if chain.
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            // Any field number outside 1 to 4 ends up here; its raw data is kept
                            // as extension data on the object rather than dropped, so a later
                            // Write can put it back on the wire.
                            if (obj == null)
                            {
                                // The object is created lazily, only when a field actually needs
                                // somewhere to go, and NoteObject registers the new instance with
                                // the reader before any member is set on it.
                                LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
                                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                                obj = value;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
                                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                                obj = value;
                            }
                            num = reader.ReadInt32();
                            obj.ds_crit = num;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        num = reader.ReadInt32();
                        obj.ds_type = num;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    num = reader.ReadInt32();
                    obj.ds_scene = num;
                }
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                // ReadInt64 takes the full 64-bit range, so a player id such as 5000000000, larger
                // than int.MaxValue (2147483647), is kept intact.
                obj.ds_player_id = reader.ReadInt64();
                break;
            }
        }
        // Reached when no instance was passed in and the stream held no fields; creating one here
        // means the method never returns null, and an empty message decodes to an object whose
        // members keep their constructor values.
        if (obj == null)
        {
            LOGIC_SC_REC_DS_PROTO value = new LOGIC_SC_REC_DS_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes grade as field 1 and result as field 2, both as varints. A zero member produces no
    /// bytes at all: for grade 0 and result 5 the output is the header byte 0x10 (field 2 shifted
    /// left three bits, wire type 0) followed by the varint 0x05.
    /// </summary>
    private static void Write(LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        // GetType is compared for exact equality, so an instance of a derived class is rejected
        // through ThrowUnexpectedSubtype before anything is written. A null obj fails earlier, at
        // the GetType call itself.
        if (extensible.GetType() != typeof(LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO), extensible.GetType());
        int num1 = obj.grade;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.result;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        // Extension data captured by Read for unknown field numbers is written after the known
        // fields, so unknown fields survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirror of the Write above: field 1 goes to grade, field 2 to result, and any other field is
    /// kept as extension data. Since absent fields leave members untouched, merging into an
    /// existing instance keeps its grade when the incoming message carries only result.
    /// </summary>
    private static LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO Read(LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    reader.AppendExtensionData(obj);
                    // This break ends the default branch early, so the field-2 handling below runs
                    // only when fieldNumber is exactly 2.
                    break;
                }
                if (obj == null)
                {
                    LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.result = num;
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.grade = num;
                break;
            }
        }
        // An empty message with no instance supplied still returns a fresh object instead of null.
        if (obj == null)
        {
            LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes achieve_id as field 1 and result as field 2 as varints, then the nested achieve_info
    /// as length-delimited field 3. Zero integers and a null achieve_info are left out, and
    /// extension data follows last.
    /// </summary>
    private static void Write(LOGIC_SC_RES_ACHIEVE_RWD_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_RES_ACHIEVE_RWD_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_RES_ACHIEVE_RWD_PROTO), extensible.GetType());
        int num1 = obj.achieve_id;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.result;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        ACHIEVE_INFO_PROTO achieveInfoProto = obj.achieve_info;
        if (achieveInfoProto != null)
        {
            // Wire type String is the length-delimited encoding shared by strings and embedded
            // messages. StartSubItem and EndSubItem bracket the nested Write so that the nested
            // bytes are framed with their length, and the token from the start call must be the
            // one handed to the end call.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)achieveInfoProto, writer);
            // Overload resolution picks the ACHIEVE_INFO_PROTO Write from the argument's static
            // type; it has to run between StartSubItem and EndSubItem for its bytes to land inside
            // the frame.
            WelvoVoSerializer.Write(achieveInfoProto, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads achieve_id from field 1, result from field 2 and the nested achieve_info from field 3.
    /// Other numbers go to extension data, and the object is created on first need or at the end.
    /// </summary>
    private static LOGIC_SC_RES_ACHIEVE_RWD_PROTO Read(LOGIC_SC_RES_ACHIEVE_RWD_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        // Field numbers other than 1, 2 and 3 reach this branch and are preserved
                        // as extension data.
                        if (obj == null)
                        {
                            LOGIC_SC_RES_ACHIEVE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_RWD_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            LOGIC_SC_RES_ACHIEVE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_RWD_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        // The current achieve_info, which may be null, is passed as the starting
                        // instance for the nested Read instead of always starting from nothing.
                        ACHIEVE_INFO_PROTO objdst = obj.achieve_info;
                        // StartSubItem enters the length-delimited bytes of field 3, and the
                        // matching EndSubItem with the same token leaves them, so the outer loop
                        // resumes with the header after the nested message.
                        SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        ACHIEVE_INFO_PROTO achieveInfoProto = WelvoVoSerializer.Read(objdst, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ACHIEVE_INFO_PROTO objsrc = achieveInfoProto;
                        // achieve_info is only assigned for a non-null result, so a null from the
                        // nested read leaves the current value in place.
                        if (objsrc != null)
                            obj.achieve_info = objsrc;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        LOGIC_SC_RES_ACHIEVE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_RWD_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    num1 = reader.ReadInt32();
                    obj.result = num1;
                }
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_RES_ACHIEVE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_RWD_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num1 = reader.ReadInt32();
                obj.achieve_id = num1;
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_RES_ACHIEVE_RWD_PROTO value = new LOGIC_SC_RES_ACHIEVE_RWD_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Single-field message: choice is written as varint field 1 only when non-zero, so a choice of
    /// 0 produces no field bytes, only whatever extension data the object holds.
    /// </summary>
    private static void Write(LOGIC_SC_SEAZON_ADMIRE_RET_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_SEAZON_ADMIRE_RET_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_SEAZON_ADMIRE_RET_PROTO), extensible.GetType());
        int num = obj.choice;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 sets choice and any other number is kept as extension data; if field 1 occurs more
    /// than once, the last occurrence is what remains.
    /// </summary>
    private static LOGIC_SC_SEAZON_ADMIRE_RET_PROTO Read(LOGIC_SC_SEAZON_ADMIRE_RET_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber != 1)
            {
            default:
                if (obj == null)
                {
                    LOGIC_SC_SEAZON_ADMIRE_RET_PROTO value = new LOGIC_SC_SEAZON_ADMIRE_RET_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                reader.AppendExtensionData(obj);
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_SEAZON_ADMIRE_RET_PROTO value = new LOGIC_SC_SEAZON_ADMIRE_RET_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                obj.choice = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_SEAZON_ADMIRE_RET_PROTO value = new LOGIC_SC_SEAZON_ADMIRE_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes sysId (1), textId (2), each entry of param as repeated field 3, servieNoticeType (4)
    /// and servieNoticeMsg (5), in that order, followed by extension data.
    /// </summary>
    private static void Write(LOGIC_SC_SEND_CLIENT_TEXT_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_SEND_CLIENT_TEXT_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_SEND_CLIENT_TEXT_PROTO), extensible.GetType());
        int num1 = obj.sysId;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.textId;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        // A null param list writes nothing. A non-null list writes one field-3 record per element,
        // so ["a", "b", "c"] becomes three separate header-plus-string records in list order.
        List<string> stringList = obj.param;
        if (stringList != null)
        {
            // The enumerator is disposed in a finally block, so it is released even when a write
            // throws partway through the list.
            List<string>.Enumerator enumerator = stringList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(current, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        int num3 = obj.servieNoticeType;
        if (num3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        string str = obj.servieNoticeMsg;
        // Both null and zero-length messages are left out, so a reader sees no field 5 in either
        // case and cannot tell the two apart.
        if (str != null && str != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes the five fields written above. The integers 1, 2 and 4 overwrite their members,
    /// field 5 replaces servieNoticeMsg only with a non-null string, and field 3 collects repeated
    /// strings. Unknown numbers become extension data.
    /// </summary>
    private static LOGIC_SC_SEND_CLIENT_TEXT_PROTO Read(LOGIC_SC_SEND_CLIENT_TEXT_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (fieldNumber != 5)
                            {
                                if (obj == null)
                                {
                                    LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    obj = value;
                                }
                                reader.AppendExtensionData(obj);
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    obj = value;
                                }
                                // A null read keeps the previous servieNoticeMsg rather than
                                // clearing it.
                                string str1 = reader.ReadString();
                                if (str1 != null)
                                    obj.servieNoticeMsg = str1;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                                obj = value;
                            }
                            num1 = reader.ReadInt32();
                            obj.servieNoticeType = num1;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        // Field 3 is repeated. The loop reads one string, then TryReadFieldHeader
                        // consumes the next header only when it has the same field number, so a
                        // run of consecutive field-3 entries is gathered in one pass and a
                        // different header is left for the outer ReadFieldHeader. When param
                        // already holds entries, the new strings are added after them.
                        List<string> list = obj.param ?? new List<string>();
                        // FieldNumber is the number of the header just consumed, here 3, and is
                        // kept so each following header can be compared against it.
                        int fieldNumber1 = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber1));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    num1 = reader.ReadInt32();
                    obj.textId = num1;
                }
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num1 = reader.ReadInt32();
                obj.sysId = num1;
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_SEND_CLIENT_TEXT_PROTO value = new LOGIC_SC_SEND_CLIENT_TEXT_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes desc as string field 1 when it is neither null nor zero-length. For example, desc
    /// "hi" becomes header 0x0A (field 1, wire type 2), length 0x02 and the two UTF-8 bytes.
    /// </summary>
    private static void Write(LOGIC_SC_SET_DESC_RET_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_SET_DESC_RET_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_SET_DESC_RET_PROTO), extensible.GetType());
        string str = obj.desc;
        if (str != null && str != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into desc, ignoring a null string so the previous desc stays; every other
    /// field number is kept as extension data.
    /// </summary>
    private static LOGIC_SC_SET_DESC_RET_PROTO Read(LOGIC_SC_SET_DESC_RET_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber != 1)
            {
            default:
                if (obj == null)
                {
                    LOGIC_SC_SET_DESC_RET_PROTO value = new LOGIC_SC_SET_DESC_RET_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                reader.AppendExtensionData(obj);
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_SET_DESC_RET_PROTO value = new LOGIC_SC_SET_DESC_RET_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                string str = reader.ReadString();
                if (str != null)
                {
                    obj.desc = str;
                    break;
                }
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_SET_DESC_RET_PROTO value = new LOGIC_SC_SET_DESC_RET_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes signDays as field 1 and hasSign as field 2, leaving out either when it is 0. For
    /// signDays 3 and hasSign 0 the output is 0x08 0x03 only.
    /// </summary>
    private static void Write(LOGIC_SC_SIGN_UPDATE_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_SIGN_UPDATE_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_SIGN_UPDATE_PROTO), extensible.GetType());
        int num1 = obj.signDays;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.hasSign;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 fills signDays and field 2 fills hasSign; a field that Write skipped because it was
    /// zero never arrives, so the member keeps the value it already had.
    /// </summary>
    private static LOGIC_SC_SIGN_UPDATE_PROTO Read(LOGIC_SC_SIGN_UPDATE_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        LOGIC_SC_SIGN_UPDATE_PROTO value = new LOGIC_SC_SIGN_UPDATE_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
                if (obj == null)
                {
                    LOGIC_SC_SIGN_UPDATE_PROTO value = new LOGIC_SC_SIGN_UPDATE_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.hasSign = num;
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_SIGN_UPDATE_PROTO value = new LOGIC_SC_SIGN_UPDATE_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.signDays = num;
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_SIGN_UPDATE_PROTO value = new LOGIC_SC_SIGN_UPDATE_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes friend_id and is_invite as varint fields 1 and 2 under the same zero-skip rule. A
    /// negative value is still written, and an int32 varint for a negative number takes ten bytes,
    /// so -1 costs ten bytes plus its header.
    /// </summary>
    private static void Write(LOGIC_SC_SYS_FLAG_FRIEND_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_SYS_FLAG_FRIEND_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_SYS_FLAG_FRIEND_PROTO), extensible.GetType());
        int num1 = obj.friend_id;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.is_invite;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes fields 1 and 2 into friend_id and is_invite, routes any other number to extension
    /// data, and returns a new object for an empty message with no instance supplied.
    /// </summary>
    private static LOGIC_SC_SYS_FLAG_FRIEND_PROTO Read(LOGIC_SC_SYS_FLAG_FRIEND_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        LOGIC_SC_SYS_FLAG_FRIEND_PROTO value = new LOGIC_SC_SYS_FLAG_FRIEND_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
                if (obj == null)
                {
                    LOGIC_SC_SYS_FLAG_FRIEND_PROTO value = new LOGIC_SC_SYS_FLAG_FRIEND_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.is_invite = num;
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_SYS_FLAG_FRIEND_PROTO value = new LOGIC_SC_SYS_FLAG_FRIEND_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.friend_id = num;
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_SYS_FLAG_FRIEND_PROTO value = new LOGIC_SC_SYS_FLAG_FRIEND_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes mainTalent, subTalent1 and subTalent2 as varint fields 1, 2 and 3. For values 4, 0
    /// and 7 the bytes are 0x08 0x04 then 0x18 0x07, with field 2 left out because it is zero.
    /// </summary>
    private static void Write(LOGIC_SC_TALENT_UPDATE_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_TALENT_UPDATE_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_TALENT_UPDATE_PROTO), extensible.GetType());
        int num1 = obj.mainTalent;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.subTalent1;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.subTalent2;
        if (num3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fields 1, 2 and 3 map back to mainTalent, subTalent1 and subTalent2. A zero that Write
    /// omitted never arrives, so that member keeps whatever the passed-in instance or the
    /// constructor gave it.
    /// </summary>
    private static LOGIC_SC_TALENT_UPDATE_PROTO Read(LOGIC_SC_TALENT_UPDATE_PROTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int num;
            switch (fieldNumber != 1)
            {
            default:
                if (fieldNumber != 2)
                {
                    // Here fieldNumber is known to be neither 1 nor 2, so only 3 is decoded, and
                    // larger numbers are kept as extension data.
                    if (fieldNumber != 3)
                    {
                        if (obj == null)
                        {
                            LOGIC_SC_TALENT_UPDATE_PROTO value = new LOGIC_SC_TALENT_UPDATE_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            LOGIC_SC_TALENT_UPDATE_PROTO value = new LOGIC_SC_TALENT_UPDATE_PROTO();
                            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                            obj = value;
                        }
                        num = reader.ReadInt32();
                        obj.subTalent2 = num;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        LOGIC_SC_TALENT_UPDATE_PROTO value = new LOGIC_SC_TALENT_UPDATE_PROTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                        obj = value;
                    }
                    num = reader.ReadInt32();
                    obj.subTalent1 = num;
                }
                break;
            case false:
                if (obj == null)
                {
                    LOGIC_SC_TALENT_UPDATE_PROTO value = new LOGIC_SC_TALENT_UPDATE_PROTO();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    obj = value;
                }
                num = reader.ReadInt32();
                obj.mainTalent = num;
                break;
            }
        }
        if (obj == null)
        {
            LOGIC_SC_TALENT_UPDATE_PROTO value = new LOGIC_SC_TALENT_UPDATE_PROTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            obj = value;
        }
        return obj;
    }

    /// <summary>
    /// Writes face_id as field 1 and face_type as field 2 as varints, omitting zeros, then appends
    /// extension data. As in the other writers, the exact-type check throws before any byte is
    /// written.
    /// </summary>
    private static void Write(LOGIC_SC_UNLOCK_FACE_RET_PROTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        IExtensible extensible = obj;
        if (extensible.GetType() != typeof(LOGIC_SC_UNLOCK_FACE_RET_PROTO))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LOGIC_SC_UNLOCK_FACE_RET_PROTO), extensible.GetType());
        int num1 = obj.face_id;
        if (num1 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        }
        int num2 = obj.face_type;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
