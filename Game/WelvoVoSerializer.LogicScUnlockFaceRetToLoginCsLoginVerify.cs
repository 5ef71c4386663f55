/*
 * Hand-written protobuf-net serialization routines for a set of small WelvoVo message types, each
 * handled by a private static Write that emits fields to a ProtoWriter and/or a Read that fills an
 * instance from a ProtoReader. Every Write first rejects subclasses, then writes each known field
 * in ascending field-number order, skipping zero integers and null or empty strings, and finally
 * appends any stored extension data. Every Read loops over field headers until the reader reports
 * 0, creates the target lazily and registers it with the reader, assigns recognised field numbers,
 * and keeps unrecognised ones as extension data. A Read always returns a non-null instance, even
 * for an empty input.
 */
#pragma warning disable 1591 // disable XMl comment warnings


/// <summary>
/// A strongly-typed model that can serialize and deserialize usages of types
/// from the assembly 'WelvoVo'; it has support for the following
/// types:
/// WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO
/// WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO
/// WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO
/// WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO
/// WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO
/// WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO
/// WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO
/// WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO
/// WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO
/// WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO
/// WelvoVo.LOGIN_CS_HEART_BEAT_PROTO
/// WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO
/// WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO
/// </summary>
public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges fields into the given instance, or into a new one if it is null. Field 1 goes to
    /// face_id and field 2 to face_type. Fields can arrive in any order. A field that is absent
    /// keeps whatever value the instance already had, so reading into an existing object only
    /// overwrites what the stream actually carries.
    /// </summary>
    private static WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO Read(WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the message or stream has no
        // more fields, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each branch creates the instance only on first need and calls NoteObject
                    // right after construction, before any field is assigned, so the reader can
                    // track the new object as the one being built. The same guard is repeated in
                    // every case because any field may come first.
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    // If field 1 appears twice, the later value wins because this is a plain
                    // assignment.
                    instance.face_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.face_type = source.ReadInt32();
                    break;
                default:
                    // Field numbers this type does not know are not dropped. AppendExtensionData
                    // stores them on the instance, so a later Write can emit them again.
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached when the input held no fields at all, for example a zero-length message. The
        // caller still gets a fresh, registered instance rather than null.
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Serializes skin_id as field 1. The instance must be non-null, because GetType is called on
    /// it straight away.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        // Only the exact declared type is accepted. A derived class would carry members this
        // routine does not know how to write, so ThrowUnexpectedSubtype raises an error instead of
        // silently writing a partial message.
        if (actualType != typeof(WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO), actualType);
        int num;
        // A zero value is not written at all. A reader that sees no field 1 leaves skin_id as it
        // was. With skin_id = 5 the output is header byte 0x08 (field 1, varint) followed by 0x05;
        // with skin_id = 0 nothing is written for this field.
        if ((num = instance.skin_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        // Unknown fields captured by an earlier Read are re-emitted after the known ones, so
        // round-tripping a message keeps data this type does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into skin_id. Every other field number becomes extension data. The structure
    /// matches the other Read routines: lazy creation, NoteObject, then return of a non-null
    /// instance.
    /// </summary>
    private static WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO Read(WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.skin_id = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UNLOCK_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes up to four int32 fields, numbered 1 to 4 in order, each skipped when zero. Example:
    /// with item_id = 7, op_type = 0, op_num = 3 and update_time = 0, the bytes are 08 07 18 03.
    /// That is field 1 as a varint with value 7, then field 3 as a varint with value 3. Fields 2
    /// and 4 are left out.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO), actualType);
        int num;
        if ((num = instance.item_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        // num is reused for each field. The assignment inside the condition both captures the
        // value and tests it against zero.
        if ((num = instance.op_type) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        if ((num = instance.op_num) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        // update_time is written as a plain int32 varint like the other fields, with no conversion
        // applied here.
        if ((num = instance.update_time) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Maps field numbers 1 to 4 back onto item_id, op_type, op_num and update_time. Reading the
    /// bytes 08 07 18 03 sets item_id to 7 and op_num to 3, then hits the end and returns. op_type
    /// and update_time stay untouched.
    /// </summary>
    private static WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO Read(WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.item_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.op_type = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.op_num = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.update_time = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_UPDATE_ITEM_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes bgm_id as field 1 when it is non-zero, then any extension data.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO), actualType);
        int num;
        if ((num = instance.bgm_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into bgm_id. Anything else is kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO Read(WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.bgm_id = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_BGM_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes face_id, face_pos and opt_type as fields 1, 2 and 3. Each is written only when
    /// non-zero, so an instance with all three at zero produces only its extension data.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO), actualType);
        int num;
        if ((num = instance.face_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        if ((num = instance.face_pos) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        if ((num = instance.opt_type) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reverse of the Write above: fields 1, 2 and 3 fill face_id, face_pos and opt_type. Repeated
    /// numbers overwrite earlier values.
    /// </summary>
    private static WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO Read(WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.face_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.face_pos = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.opt_type = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_FACE_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Same layout as the skin write above: skin_id is field 1 and is omitted when zero.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO), actualType);
        int num;
        if ((num = instance.skin_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into skin_id and stores all other fields as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO Read(WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.skin_id = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_USE_SKIN_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes weapon_id as field 1 and weapon_level as field 2, each only when non-zero.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO), actualType);
        int num;
        if ((num = instance.weapon_id) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        if ((num = instance.weapon_level) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fields 1 and 2 fill weapon_id and weapon_level. Unknown numbers are preserved as extension
    /// data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO Read(WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.weapon_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.weapon_level = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIC_SC_WEAPON_UP_RET_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes a length-delimited string followed by two int32 fields. The string name is field 1,
    /// modelID is field 2 and skinID is field 3.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO), actualType);
        string strName;
        // Both null and the empty string count as "not set" and produce no bytes. For example,
        // name = "abc" writes header 0x0A (field 1, length-delimited), then length 3, then the
        // three UTF-8 bytes.
        if ((strName = instance.name) != null && strName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(strName, dest);
        }
        else{}
        int num;
        if ((num = instance.modelID) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        if ((num = instance.skinID) != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Field 1 is read as a string into name. Fields 2 and 3 are read as int32 into modelID and
    /// skinID.
    /// </summary>
    private static WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO Read(WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string s0;
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    // name is assigned only when ReadString gives a non-null result. Otherwise any
                    // value already on the instance is kept.
                    if ((s0 = source.ReadString()) != null) instance.name = s0;
                    break;
                case 2:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.modelID = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    instance.skinID = source.ReadInt32();
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_CREATE_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// This type has no known fields, so its output consists solely of any extension data stored on
    /// the instance.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO), actualType);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With no known fields, every incoming field goes through the default branch into extension
    /// data. An input with no fields still yields a new instance.
    /// </summary>
    private static WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO Read(WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_GET_CLIENT_VERSION_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Like the client version message, this type has no known fields. Writing only type-checks and
    /// then emits any stored extension data.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO), actualType);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field number is unknown here and is preserved as extension data. The returned instance
    /// is never null.
    /// </summary>
    private static WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO Read(WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_GET_GAME_NOTICE_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Emits nothing but extension data after the exact-type check, so a default instance
    /// serializes to zero bytes.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_HEART_BEAT_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_HEART_BEAT_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_HEART_BEAT_PROTO), actualType);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// All incoming fields are stored as extension data. An empty input produces a fresh registered
    /// instance.
    /// </summary>
    private static WelvoVo.LOGIN_CS_HEART_BEAT_PROTO Read(WelvoVo.LOGIN_CS_HEART_BEAT_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_HEART_BEAT_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_HEART_BEAT_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes dbid as length-delimited field 1 when it is neither null nor empty.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO), actualType);
        string strDbid;
        if ((strDbid = instance.dbid) != null && strDbid != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(strDbid, dest);
        }
        else{}
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Field 1 is read as a string into dbid. Other field numbers are kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO Read(WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string s1;
            switch (num)
            {
                case 1:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    // A null result from ReadString leaves dbid unchanged. An empty string is
                    // assigned normally.
                    if ((s1 = source.ReadString()) != null) instance.dbid = s1;
                    break;
                default:
                    if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { var newobj = new WelvoVo.LOGIN_CS_LOAD_PLAYER_PROTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
        return instance;
    }

    /// <summary>
    /// Writes three optional strings: open_id is field 1, sid is field 2 and equipment_id is field
    /// 3. Each is skipped when null or empty, so a reader of the output sees only the strings that
    /// had content.
    /// </summary>
    private static void Write(WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO instance, ProtoBuf.ProtoWriter dest)
    {
        var actualType = instance.GetType();
        if (actualType != typeof(WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIN_CS_LOGIN_VERIFY_PROTO), actualType);
        string str0;
        if ((str0 = instance.open_id) != null && str0 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str0, dest);
        }
        else{}
        string str1;
        if ((str1 = instance.sid) != null && str1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        else{}
        string str2;
        // Each string uses its own local, but the pattern is the same as for the integer fields:
        // capture, test, then write the header and the value.
        if ((str2 = instance.equipment_id) != null && str2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str2, dest);
        }
        else{}
        // Extension data comes last, after all known fields, as in every other Write here.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

#pragma warning restore 1591 // enable XMl comment warnings
