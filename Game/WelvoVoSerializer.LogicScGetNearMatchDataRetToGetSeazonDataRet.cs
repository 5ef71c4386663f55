public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO from the reader's current message.
    /// Called with null, it creates the object only once a field header is seen. Given a non-null
    /// instance, it fills that instance in place, so values already set stay unless the stream
    /// overwrites them.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, or 0 once the end of the current message
        // or sub-item is reached, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Creating the instance lazily inside the loop lets a caller-supplied message be
            // merged into, and NoteObject registers the new instance with the reader before any
            // child is read.
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Field 1 is a repeated embedded message; each occurrence carries one length-delimited
            // CAN_TEAM_PLAYER_PROTO.
            if (field == 1) {
                System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO> players = message.player_list;
                if (players == null) {
                    players = new System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO>();
                }
                // The field number is saved so the do-while can keep consuming back-to-back
                // occurrences of field 1. TryReadFieldHeader only advances when the next header
                // has this number and otherwise leaves that header for the outer loop. Example:
                // fields 1, 1, 2, 1 are read as a run of two, then field 2 in the outer loop, then
                // a run of one.
                int fieldNumber = reader.FieldNumber;
                do {
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read stops at the child's end. EndSubItem restores the
                    // outer limit and must be paired with this token.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested overload create a fresh child for each
                    // element.
                    WelvoVo.CAN_TEAM_PLAYER_PROTO player = Read((WelvoVo.CAN_TEAM_PLAYER_PROTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    players.Add(player);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                // Unrecognised field numbers are handed to the message's extension data instead of
                // being skipped, so the matching Write can emit them again.
                reader.AppendExtensionData(message);
            }
        }
        // A message with no fields never enters the loop, so an empty instance is created here and
        // the caller never gets null back.
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes field 1 once per list element, not packed, each as a length-prefixed sub-message; a
    /// null list writes nothing.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted, because a subclass could carry members this layout does
        // not know about; ThrowUnexpectedSubtype raises an error instead of writing a partial
        // message.
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO), message.GetType());
        }
        System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO> players = message.player_list;
        if (players != null) {
            foreach (WelvoVo.CAN_TEAM_PLAYER_PROTO player in players) {
                // WireType.String is the length-delimited wire type, giving tag (1 << 3) | 2 = 10
                // for field 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem with the object opens the length-prefixed region and EndSubItem
                // completes it once the child's bytes are written, so the two calls must bracket
                // the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                Write(player, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data kept by Read is written after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the same layout as the near-match reader: field 1 as a run of CAN_TEAM_PLAYER_PROTO
    /// sub-messages, with any other field kept as extension data.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            if (field == 1) {
                System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO> players = message.player_list;
                if (players == null) {
                    players = new System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    WelvoVo.CAN_TEAM_PLAYER_PROTO player = Read((WelvoVo.CAN_TEAM_PLAYER_PROTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    players.Add(player);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                reader.AppendExtensionData(message);
            }
        }
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Three repeated int32 lists are written unpacked, each value with its own Variant header, as
    /// fields 1, 2 and 3 in that order. Example: look_list {3, 300} becomes bytes 08 03 08 AC 02,
    /// where 08 is tag (1 &lt;&lt; 3) | 0 and AC 02 is the varint for 300.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO), message.GetType());
        }
        System.Collections.Generic.List<int> looks = message.look_list;
        if (looks != null) {
            foreach (int look in looks) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Under the protobuf int32 encoding, a negative value is written as a ten-byte
                // varint.
                ProtoBuf.ProtoWriter.WriteInt32(look, writer);
            }
        }
        System.Collections.Generic.List<int> acts = message.act_list;
        if (acts != null) {
            foreach (int act in acts) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(act, writer);
            }
        }
        System.Collections.Generic.List<int> faceConfig = message.face_cfg;
        if (faceConfig != null) {
            foreach (int face in faceConfig) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(face, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// One body serves all three int lists: the branch below picks the target list by field number,
    /// then shared code reads the values.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            System.Collections.Generic.List<int> values;
            if (field == 1) {
                values = message.look_list;
            } else if (field == 2) {
                values = message.act_list;
            } else if (field == 3) {
                values = message.face_cfg;
            } else {
                // Unknown fields become extension data, and continue skips the list-reading code
                // below because no list applies.
                reader.AppendExtensionData(message);
                continue;
            }
            if (values == null) {
                values = new System.Collections.Generic.List<int>();
            }
            // Repeated scalars are accepted either packed or unpacked. The packed form is one
            // length-delimited field whose payload is a run of varints, e.g. 0A 03 03 AC 02 for
            // {3, 300} in field 1, and HasSubValue turns false once the sub-item's bytes are used
            // up.
            if (reader.WireType == ProtoBuf.WireType.String) {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                    values.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
            } else {
                // Unpacked form: reads the value for the header just read, then more values while
                // the following headers carry the same field number.
                int fieldNumber = reader.FieldNumber;
                do {
                    values.Add(reader.ReadInt32());
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_OWN_FACE_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes skin_id_list as unpacked field 1 varints, one header per id, so an empty or null list
    /// produces no bytes before the extension data.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO), message.GetType());
        }
        System.Collections.Generic.List<int> skinIds = message.skin_id_list;
        if (skinIds != null) {
            foreach (int skinId in skinIds) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(skinId, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Handles packed and unpacked input for its single field 1 list in the same way as the face
    /// reader.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            if (field == 1) {
                System.Collections.Generic.List<int> skinIds = message.skin_id_list;
                if (skinIds == null) {
                    skinIds = new System.Collections.Generic.List<int>();
                }
                if (reader.WireType == ProtoBuf.WireType.String) {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        skinIds.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } else {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        skinIds.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                reader.AppendExtensionData(message);
            }
        }
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_OWN_SKIN_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// prize_fresh_times is omitted when it is 0, so a reader sees no field 1 and keeps whatever
    /// value its target already holds; prize_pool follows as unpacked field 2 values.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO), message.GetType());
        }
        int freshTimes = message.prize_fresh_times;
        if (freshTimes != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(freshTimes, writer);
        }
        System.Collections.Generic.List<int> prizePool = message.prize_pool;
        if (prizePool != null) {
            foreach (int prize in prizePool) {
                // Field 2 with the Variant wire type gives tag (2 << 3) | 0 = 16, byte 0x10.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(prize, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    private static WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            if (field == 1) {
                // A scalar read assigns directly, so if field 1 appears more than once the last
                // value wins.
                message.prize_fresh_times = reader.ReadInt32();
            } else if (field == 2) {
                System.Collections.Generic.List<int> prizePool = message.prize_pool;
                if (prizePool == null) {
                    prizePool = new System.Collections.Generic.List<int>();
                }
                if (reader.WireType == ProtoBuf.WireType.String) {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        prizePool.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } else {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        prizePool.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                reader.AppendExtensionData(message);
            }
        }
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_PRIZE_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes data_type only when it is non-zero, then each PLAYER_INFO_PROTO as a length-prefixed
    /// field 2 entry.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO), message.GetType());
        }
        int dataType = message.data_type;
        if (dataType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dataType, writer);
        }
        System.Collections.Generic.List<WelvoVo.PLAYER_INFO_PROTO> players = message.player_info;
        if (players != null) {
            foreach (WelvoVo.PLAYER_INFO_PROTO player in players) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                Write(player, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 is a scalar int32 and field 2 a run of embedded PLAYER_INFO_PROTO messages, read
    /// with the same same-number run loop used for the player lists above.
    /// </summary>
    private static WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            if (field == 1) {
                // A repeated field 1 overwrites the earlier value rather than accumulating.
                message.data_type = reader.ReadInt32();
            } else if (field == 2) {
                System.Collections.Generic.List<WelvoVo.PLAYER_INFO_PROTO> players = message.player_info;
                if (players == null) {
                    players = new System.Collections.Generic.List<WelvoVo.PLAYER_INFO_PROTO>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    WelvoVo.PLAYER_INFO_PROTO player = Read((WelvoVo.PLAYER_INFO_PROTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    players.Add(player);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                reader.AppendExtensionData(message);
            }
        }
        if (message == null) {
            message = new WelvoVo.LOGIC_SC_GET_RELATION_DATA_RET_PROTO();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes fields 1 to 8 in ascending order and skips each scalar that holds its default: a null
    /// or empty string, or 0 for a number.
    /// </summary>
    private static void Write(WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_SEAZON_DATA_RET_PROTO), message.GetType());
        }
        string playerName = message.player_name;
        if (!string.IsNullOrEmpty(playerName)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(playerName, writer);
        }
        long targetId = message.target_id;
        if (targetId != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // target_id is an int64 written as a single varint under tag (2 << 3) | 0 = 16; a
            // negative id takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt64(targetId, writer);
        }
        int battleType = message.battle_type;
        if (battleType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(battleType, writer);
        }
        int level = message.level;
        if (level != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
        System.Collections.Generic.List<WelvoVo.SEAZON_DATA_PROTO> seasons = message.seazon_data;
        if (seasons != null) {
            foreach (WelvoVo.SEAZON_DATA_PROTO season in seasons) {
                // Each season entry is a length-prefixed sub-message under tag (5 << 3) | 2 = 42.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(season, writer);
                Write(season, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int modelId = message.model_id;
        if (modelId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(modelId, writer);
        }
        string description = message.desc;
        if (!string.IsNullOrEmpty(description)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(description, writer);
        }
        // act_list is written unpacked like the other int lists, so a list of n values costs n
        // separate field 8 headers, each the single byte (8 << 3) | 0 = 64.
        System.Collections.Generic.List<int> acts = message.act_list;
        if (acts != null) {
            foreach (int act in acts) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(act, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
