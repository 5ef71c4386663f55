/*
 * Hand-written protobuf-net read and write routines for one group of game message types, each pair
 * converting a single message to and from the protobuf wire format without reflection. Every Write
 * rejects subclasses, emits only fields that differ from their default (0, or a null or empty
 * string) in ascending field-number order, and finishes by replaying any unknown fields kept on
 * the message. Every Read loops over field headers until the reader reports the end of the
 * message, creating the message lazily on the first field or at the end, and parks unrecognised
 * field numbers in extension data so they survive a later Write. LOGIC_SC_ACHIEVE_DTA_PROTO is the
 * one type here whose Write nests sub-messages, through the ACHIEVE_INFO_PROTO overload of Write.
 */
using System.Collections.Generic;
using WelvoVo;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class WelvoVoSerializer : TypeModel
{
    /// <summary>
    /// Knows no field numbers for this type, so every incoming field, whatever its number, goes
    /// into extension data and comes back out unchanged if the message is written again.
    /// </summary>
    private static LOGIC_CS_REQUEST_TALENT_PROTO Read(LOGIC_CS_REQUEST_TALENT_PROTO message, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the current message or stream, which ends the
        // loop; any positive value is a field number.
        while (reader.ReadFieldHeader() > 0)
        {
            // The caller may pass an existing instance to merge into; only when it passes null is
            // a new one built, and only once a field actually arrives.
            if (message == null)
            {
                message = new LOGIC_CS_REQUEST_TALENT_PROTO();
                // Registering the fresh instance with the reader lets protobuf-net's object
                // tracking find it while the rest of the message is read.
                ProtoReader.NoteObject(message, reader);
            }
            // The reader must consume each field it is handed, so storing it as extension data
            // also moves past its payload; skipping this call would leave the reader stuck
            // mid-field.
            reader.AppendExtensionData(message);
        }
        // A message with no fields at all never enters the loop body, so this fallback makes sure
        // the caller still gets a non-null, default-valued instance.
        if (message == null)
        {
            message = new LOGIC_CS_REQUEST_TALENT_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes field 1 as a varint and skips it entirely when it is 0, so a receiver sees an absent
    /// field and keeps its own default of 0.
    /// </summary>
    private static void Write(LOGIC_CS_SEAZON_ADMIRE_PROTO message, ProtoWriter writer)
    {
        // Only the exact type is serialisable by this routine; a derived instance would lose its
        // extra members, so protobuf-net's ThrowUnexpectedSubtype raises an error instead.
        if (message.GetType() != typeof(LOGIC_CS_SEAZON_ADMIRE_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_SEAZON_ADMIRE_PROTO), message.GetType());
        }
        int choice = message.choice;
        if (choice != 0)
        {
            // Header byte for field 1 with varint wire type is (1 << 3) | 0 = 0x08, so choice = 5
            // encodes as the two bytes 08 05; a negative int32 is sign-extended and takes ten
            // bytes on the wire under the protobuf standard.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(choice, writer);
        }
        // Unknown fields captured by an earlier Read are appended after the known ones, which
        // keeps the message lossless across a read-write round trip.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 overwrites choice; if the same field appears twice the later value wins, as protobuf
    /// merge rules require.
    /// </summary>
    private static LOGIC_CS_SEAZON_ADMIRE_PROTO Read(LOGIC_CS_SEAZON_ADMIRE_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_SEAZON_ADMIRE_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.choice = reader.ReadInt32();
                    break;
                // Any field number other than 1, including numbers added to the schema later, is
                // kept rather than rejected.
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_SEAZON_ADMIRE_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes up to three fields in order 1, 2, 3; with chat_type = 2, target_id = 7 and
    /// chat_contex "hi" the bytes are 08 02, 10 07, then 1A 02 followed by the two UTF-8 bytes of
    /// the text.
    /// </summary>
    private static void Write(LOGIC_CS_SEND_CHAT_MSG_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_SEND_CHAT_MSG_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_SEND_CHAT_MSG_PROTO), message.GetType());
        }
        int chatType = message.chat_type;
        if (chatType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chatType, writer);
        }
        // The 64-bit id uses the same varint wire type as the int32 fields but its own WriteInt64
        // call, so values above int range are kept whole.
        long targetId = message.target_id;
        if (targetId != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(targetId, writer);
        }
        // Null and empty text are both left out, so a receiver cannot tell an empty string from an
        // unset one.
        string content = message.chat_contex;
        if (!string.IsNullOrEmpty(content))
        {
            // Strings use the length-delimited wire type; header for field 3 is (3 << 3) | 2 =
            // 0x1A.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(content, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fields are accepted in any order; each known number maps to one member, and absent fields
    /// leave whatever value the passed-in or newly built message already holds.
    /// </summary>
    private static LOGIC_CS_SEND_CHAT_MSG_PROTO Read(LOGIC_CS_SEND_CHAT_MSG_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_SEND_CHAT_MSG_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.chat_type = reader.ReadInt32();
                    break;
                case 2:
                    message.target_id = reader.ReadInt64();
                    break;
                case 3:
                    string content = reader.ReadString();
                    // The null guard keeps an existing value on a merged-into message from being
                    // cleared by a null result from the reader.
                    if (content != null)
                    {
                        message.chat_contex = content;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_SEND_CHAT_MSG_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// A single optional string in field 1; an empty desc produces no bytes apart from any
    /// extension data.
    /// </summary>
    private static void Write(LOGIC_CS_SET_DESC_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_SET_DESC_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_SET_DESC_PROTO), message.GetType());
        }
        string desc = message.desc;
        if (!string.IsNullOrEmpty(desc))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 as text into desc and routes every other number to extension data.
    /// </summary>
    private static LOGIC_CS_SET_DESC_PROTO Read(LOGIC_CS_SET_DESC_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_SET_DESC_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    string desc = reader.ReadString();
                    // Same guard as elsewhere: desc is only replaced when the reader yields a
                    // non-null string.
                    if (desc != null)
                    {
                        message.desc = desc;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_SET_DESC_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Two independent int32 fields, 1 and 2, each omitted when 0; with face_id = 0 and face_type =
    /// 3 only 10 03 is written.
    /// </summary>
    private static void Write(LOGIC_CS_UNLOCK_FACE_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_UNLOCK_FACE_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_UNLOCK_FACE_PROTO), message.GetType());
        }
        int faceId = message.face_id;
        if (faceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(faceId, writer);
        }
        int faceType = message.face_type;
        if (faceType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(faceType, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fields 1 and 2 fill face_id and face_type; an input containing only field 2 leaves face_id
    /// at its default or at the merged instance's value.
    /// </summary>
    private static LOGIC_CS_UNLOCK_FACE_PROTO Read(LOGIC_CS_UNLOCK_FACE_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_UNLOCK_FACE_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.face_id = reader.ReadInt32();
                    break;
                case 2:
                    message.face_type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_UNLOCK_FACE_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Only field 1 is written, and only for a non-zero skin_id.
    /// </summary>
    private static void Write(LOGIC_CS_UNLOCK_SKIN_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_UNLOCK_SKIN_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_UNLOCK_SKIN_PROTO), message.GetType());
        }
        int skinId = message.skin_id;
        if (skinId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(skinId, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into skin_id; this routine and the one for LOGIC_CS_USE_SKIN_PROTO below have
    /// the same shape but serve separate types.
    /// </summary>
    private static LOGIC_CS_UNLOCK_SKIN_PROTO Read(LOGIC_CS_UNLOCK_SKIN_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_UNLOCK_SKIN_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.skin_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_UNLOCK_SKIN_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// setData is carried as one opaque string in field 1; this routine does not look inside it.
    /// </summary>
    private static void Write(LOGIC_CS_UPDATE_SETTING_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_UPDATE_SETTING_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_UPDATE_SETTING_PROTO), message.GetType());
        }
        string setData = message.setData;
        if (!string.IsNullOrEmpty(setData))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(setData, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 as a whole string into setData, leaving parsing of its contents to other code.
    /// </summary>
    private static LOGIC_CS_UPDATE_SETTING_PROTO Read(LOGIC_CS_UPDATE_SETTING_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_UPDATE_SETTING_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    // A null result leaves any existing setData untouched rather than wiping it.
                    string setData = reader.ReadString();
                    if (setData != null)
                    {
                        message.setData = setData;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_UPDATE_SETTING_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Field 1 holds bgm_id as a varint; a zero id is never written.
    /// </summary>
    private static void Write(LOGIC_CS_USE_BGM_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_USE_BGM_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_USE_BGM_PROTO), message.GetType());
        }
        int bgmId = message.bgm_id;
        if (bgmId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bgmId, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into bgm_id and keeps any other field as extension data.
    /// </summary>
    private static LOGIC_CS_USE_BGM_PROTO Read(LOGIC_CS_USE_BGM_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_USE_BGM_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.bgm_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_USE_BGM_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Three int32 fields written in ascending order 1, 2, 3, each dropped when 0; for face_id = 4,
    /// face_pos = 0, opt_type = 1 the output is 08 04 18 01.
    /// </summary>
    private static void Write(LOGIC_CS_USE_FACE_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_USE_FACE_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_USE_FACE_PROTO), message.GetType());
        }
        int faceId = message.face_id;
        if (faceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(faceId, writer);
        }
        int facePos = message.face_pos;
        if (facePos != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(facePos, writer);
        }
        int optType = message.opt_type;
        if (optType != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(optType, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Maps fields 1, 2 and 3 onto face_id, face_pos and opt_type, in whichever order they arrive.
    /// </summary>
    private static LOGIC_CS_USE_FACE_PROTO Read(LOGIC_CS_USE_FACE_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_USE_FACE_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.face_id = reader.ReadInt32();
                    break;
                case 2:
                    message.face_pos = reader.ReadInt32();
                    break;
                case 3:
                    message.opt_type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_USE_FACE_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// item_id goes in field 1 and item_num in field 2; an item_num of 0 is not sent, so the
    /// receiver sees it as 0 by default.
    /// </summary>
    private static void Write(LOGIC_CS_USE_ITEM_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_USE_ITEM_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_USE_ITEM_PROTO), message.GetType());
        }
        int itemId = message.item_id;
        if (itemId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
        }
        int itemNum = message.item_num;
        if (itemNum != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemNum, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fills item_id and item_num from fields 1 and 2; a repeated field number keeps its last
    /// value.
    /// </summary>
    private static LOGIC_CS_USE_ITEM_PROTO Read(LOGIC_CS_USE_ITEM_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_USE_ITEM_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.item_id = reader.ReadInt32();
                    break;
                case 2:
                    message.item_num = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_USE_ITEM_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Same layout as the unlock-skin writer: one optional varint in field 1.
    /// </summary>
    private static void Write(LOGIC_CS_USE_SKIN_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_USE_SKIN_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_USE_SKIN_PROTO), message.GetType());
        }
        int skinId = message.skin_id;
        if (skinId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(skinId, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into skin_id; unknown numbers go to extension data.
    /// </summary>
    private static LOGIC_CS_USE_SKIN_PROTO Read(LOGIC_CS_USE_SKIN_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_USE_SKIN_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.skin_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_USE_SKIN_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes weapon_id in field 1 when non-zero.
    /// </summary>
    private static void Write(LOGIC_CS_WEAPON_UP_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_CS_WEAPON_UP_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_CS_WEAPON_UP_PROTO), message.GetType());
        }
        int weaponId = message.weapon_id;
        if (weaponId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(weaponId, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into weapon_id and falls back to extension data for every other number.
    /// </summary>
    private static LOGIC_CS_WEAPON_UP_PROTO Read(LOGIC_CS_WEAPON_UP_PROTO message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new LOGIC_CS_WEAPON_UP_PROTO();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.weapon_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new LOGIC_CS_WEAPON_UP_PROTO();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes four scalar fields 1 to 4, then one length-delimited entry per achieve_info element
    /// in field 5, then extension data.
    /// </summary>
    private static void Write(LOGIC_SC_ACHIEVE_DTA_PROTO message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(LOGIC_SC_ACHIEVE_DTA_PROTO))
        {
            ThrowUnexpectedSubtype(typeof(LOGIC_SC_ACHIEVE_DTA_PROTO), message.GetType());
        }
        int achieveGrade = message.achieve_grade;
        if (achieveGrade != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(achieveGrade, writer);
        }
        // The member is spelled achieve_sore on the message type; it is sent as field 2.
        int achieveScore = message.achieve_sore;
        if (achieveScore != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(achieveScore, writer);
        }
        int rewardGrade = message.reward_grade;
        if (rewardGrade != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardGrade, writer);
        }
        int rank = message.rank;
        if (rank != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
        }
        // A null list and an empty list both produce no field 5 bytes, so a reader cannot tell
        // them apart.
        List<ACHIEVE_INFO_PROTO> achieveInfos = message.achieve_info;
        if (achieveInfos != null)
        {
            // Each list element is written as its own field 5 entry rather than as one packed
            // block, which is how protobuf encodes repeated message fields; list order is kept on
            // the wire.
            foreach (ACHIEVE_INFO_PROTO info in achieveInfos)
            {
                // Header for field 5 with length-delimited wire type is (5 << 3) | 2 = 0x2A,
                // written once before every element.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // StartSubItem opens a length-prefixed region and returns a token that EndSubItem
                // needs to close that same region; the two calls must stay paired around the
                // nested Write or the length prefix will not match the content.
                SubItemToken token = ProtoWriter.StartSubItem(info, writer);
                // The nested element is serialised by the ACHIEVE_INFO_PROTO overload of Write,
                // chosen by the element's static type.
                Write(info, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data comes after the repeated entries, so unknown fields follow all known ones
        // in the output.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
