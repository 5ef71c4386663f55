/*
 * Reads and writes several game messages in the protobuf wire format with protobuf-net's low-level
 * ProtoReader and ProtoWriter, with one static Read and one Write overload per message type. Each
 * Read takes an optional existing instance, loops over field headers, and creates and registers
 * the object the first time it is needed. Known fields are copied onto the instance, and unknown
 * fields are kept as extension data. Each Write checks the exact runtime type, skips zero, null
 * and empty values, and writes lists as repeated length-delimited sub-messages through the
 * matching overload for the element type. Extension data is written back last.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using WelvoVo;
public sealed partial class WelvoVoSerializer : TypeModel
{
  /// <summary>
  /// Fills an existing LOGIC_SC_ENTITY_ENTER_PROTO, or a new one when instance is null, from the
  /// reader's current message. It never returns null: with no fields present it still returns a
  /// newly created empty object.
  /// </summary>
  private static WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO Read(WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns 0 when the current message or sub-item ends, so the loop stops
    // there. Fields may arrive in any order, and a repeated scalar field overwrites the earlier
    // value.
    while((field = source.ReadFieldHeader()) > 0)
    {
      bool isMe;
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            // The object is created only when it is first needed, in the branch for whichever
            // field comes first. NoteObject registers it with the reader straight away, before any
            // of its fields are read.
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // Field 1 is a varint decoded as a boolean; any nonzero value gives true.
          isMe = source.ReadBoolean();
          instance.isMe = isMe;
          continue;
        case 2:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // Field 2 is read as an unsigned 32-bit varint, the counterpart of WriteUInt32 in the
          // message writers below.
          instance.entityID = source.ReadUInt32();
          continue;
        case 3:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // The mapID local is only a scratch int; fields 4 to 10 and 12 to 13 reuse it for x, y,
          // type, modelID, skinID, petID, level, speed and fightFlag, whatever its name suggests.
          int mapID = source.ReadInt32();
          instance.mapID = mapID;
          continue;
        case 4:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.x = mapID;
          continue;
        case 5:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.y = mapID;
          continue;
        case 6:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.type = mapID;
          continue;
        case 7:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.modelID = mapID;
          continue;
        case 8:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.skinID = mapID;
          continue;
        case 9:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.petID = mapID;
          continue;
        case 10:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.level = mapID;
          continue;
        case 11:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // A null string from the reader is not assigned, so name keeps any value the passed-in
          // instance already had.
          var name = source.ReadString();
          if(name != null)
          {
            instance.name = name;
          }
          continue;
        case 12:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.speed = mapID;
          continue;
        case 13:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          mapID = source.ReadInt32();
          instance.fightFlag = mapID;
          continue;
        case 14:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // player_id is the only 64-bit field here; an int32 read would not hold the full value.
          instance.player_id = source.ReadInt64();
          continue;
        case 15:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // The name local is reused for field 15, and a null result again leaves buff unchanged.
          name = source.ReadString();
          if(name != null)
          {
            instance.buff = name;
          }
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
          }
          // Unknown field numbers are stored on the instance as extension data, and the Write
          // overloads emit that data again. A message from a newer schema therefore keeps its
          // extra fields through a read and write.
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // Reached when the message had no fields at all, or when only the end marker was read.
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_ENTER_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes LOGIC_SC_ENTITY_EXIT_PROTO as at most one varint field plus any extension data.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted; a subclass instance throws here, because its extra members
    // would otherwise be dropped without notice.
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO), instance.GetType());
    }
    uint entityID = instance.entityID;
    // A zero entityID is not written at all, and a reader that finds no field 1 leaves its own
    // entityID as it was. For entityID 300 the output is tag byte 0x08 ((1 << 3) | 0 for the
    // varint wire type) followed by varint bytes 0xAC 0x02.
    if(entityID != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(entityID, dest);
    }
    // Extension data comes last, after the known fields, so unknown fields read earlier keep their
    // original numbers.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO Read(WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    // Same pattern as the entity-enter reader, with only field 1 mapped and every other number
    // kept as extension data.
    while((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO(), source);
          }
          instance.entityID = source.ReadUInt32();
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_EXIT_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes LOGIC_SC_ENTITY_PROP_UPDATE_PROTO as fields 1 to 4 in ascending order, each left out
  /// when it holds its zero or empty value.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO), instance.GetType());
    }
    uint entityID = instance.entityID;
    if(entityID != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(entityID, dest);
    }
    // The value local is shared by the two int32 fields. A negative fightFlag is still written; as
    // a protobuf int32 varint it is sign-extended and takes ten bytes.
    int value = instance.fightFlag;
    if(value != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
    }
    value = instance.modelID;
    if(value != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
    }
    var buff = instance.buff;
    // Both null and empty strings are skipped, so after a round trip an empty buff cannot be told
    // apart from an unset one.
    if(buff != null && buff != "")
    {
      // Field 4 uses the length-delimited wire type, giving tag byte (4 << 3) | 2 = 0x22, followed
      // by the UTF-8 length and bytes.
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(buff, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO Read(WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      uint entityID;
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
          }
          // Field numbers here match the writer above: 1 entityID, 2 fightFlag, 3 modelID, 4 buff.
          entityID = source.ReadUInt32();
          instance.entityID = entityID;
          continue;
        case 2:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
          }
          int fightFlag = source.ReadInt32();
          instance.fightFlag = fightFlag;
          continue;
        case 3:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
          }
          // The fightFlag local is reused for modelID.
          fightFlag = source.ReadInt32();
          instance.modelID = fightFlag;
          continue;
        case 4:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
          }
          // As in the other readers, a null string leaves the existing buff unchanged.
          var buff = source.ReadString();
          if(buff != null)
          {
            instance.buff = buff;
          }
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_ENTITY_PROP_UPDATE_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes the item list as repeated field 1, one length-delimited ITEM_DATA_PROTO per element; a
  /// null list writes nothing.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO), instance.GetType());
    }
    var item_list = instance.item_list;
    if(item_list != null)
    {
      System.Collections.Generic.List<WelvoVo.ITEM_DATA_PROTO> items = item_list;
      foreach(WelvoVo.ITEM_DATA_PROTO current in items)
      {
        // Every element gets its own header, so the list goes out as separate field-1 entries and
        // not as one packed block. With three items the output holds three 0x0A tags.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-delimited region, and EndSubItem with the same token closes
        // it and fixes the length. The nested Write must run between the two calls.
        var token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
        WelvoVoSerializer.Write(current, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO(), source);
          }
          // A null list on the instance is replaced by a new local list before the elements are
          // added.
          var item_list = instance.item_list;
          if(item_list == null)
          {
            item_list = new System.Collections.Generic.List<WelvoVo.ITEM_DATA_PROTO>();
          }
          // The current field number is saved so that the following headers can be compared with
          // it.
          int fieldNumber = source.FieldNumber;
          // Reads one element, then goes on while the next header has the same field number.
          // TryReadFieldHeader consumes that header only when it matches, so a header with a
          // different number is left for the outer loop.
          do
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
            // The element is always read into a fresh object, since null is passed, inside its own
            // sub-item bounds.
            var item = WelvoVoSerializer.Read((WelvoVo.ITEM_DATA_PROTO)null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            item_list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_ALL_ITEM_RET_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes LOGIC_SC_GET_BGM_RET_PROTO: two int32 fields, then the bgm_list elements as repeated
  /// field 3.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO), instance.GetType());
    }
    // cur_bgm and m_piece_num are each skipped when zero; the value local holds them one after the
    // other.
    int value = instance.cur_bgm;
    if(value != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
    }
    value = instance.m_piece_num;
    if(value != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value, dest);
    }
    // Each LOGIC_BGM_PROTO becomes its own field-3 sub-message with tag byte (3 << 3) | 2 = 0x1A.
    var bgm_list = instance.bgm_list;
    if(bgm_list != null)
    {
      System.Collections.Generic.List<WelvoVo.LOGIC_BGM_PROTO> items = bgm_list;
      foreach(WelvoVo.LOGIC_BGM_PROTO current in items)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
        WelvoVoSerializer.Write(current, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      // The cur_bgm local is reused for field 2, which is stored in m_piece_num.
      int cur_bgm;
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO(), source);
          }
          cur_bgm = source.ReadInt32();
          instance.cur_bgm = cur_bgm;
          continue;
        case 2:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO(), source);
          }
          cur_bgm = source.ReadInt32();
          instance.m_piece_num = cur_bgm;
          continue;
        case 3:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO(), source);
          }
          var bgm_list = instance.bgm_list;
          if(bgm_list == null)
          {
            bgm_list = new System.Collections.Generic.List<WelvoVo.LOGIC_BGM_PROTO>();
          }
          // Same repeated-element loop as the item-list reader, here for field 3 of
          // LOGIC_BGM_PROTO elements.
          int fieldNumber = source.FieldNumber;
          do
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
            var item = WelvoVoSerializer.Read((WelvoVo.LOGIC_BGM_PROTO)null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            bgm_list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_BGM_RET_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes player_list as repeated field 1 of CAN_TEAM_PLAYER_PROTO sub-messages; a null or empty
  /// list gives no list output at all.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO), instance.GetType());
    }
    var player_list = instance.player_list;
    if(player_list != null)
    {
      System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO> items = player_list;
      foreach(WelvoVo.CAN_TEAM_PLAYER_PROTO current in items)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
        WelvoVoSerializer.Write(current, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO(), source);
          }
          var player_list = instance.player_list;
          if(player_list == null)
          {
            player_list = new System.Collections.Generic.List<WelvoVo.CAN_TEAM_PLAYER_PROTO>();
          }
          // Consecutive field-1 entries are read one after another; entries split by other fields
          // re-enter this case on a later pass of the outer loop.
          int fieldNumber = source.FieldNumber;
          do
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
            var item = WelvoVoSerializer.Read((WelvoVo.CAN_TEAM_PLAYER_PROTO)null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            player_list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CAN_TEAM_RET_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes chat_info as repeated field 1, one CHAT_INFO_PROTO sub-message per entry, each wrapped
  /// in its own StartSubItem and EndSubItem pair.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO), instance.GetType());
    }
    var chat_info = instance.chat_info;
    if(chat_info != null)
    {
      System.Collections.Generic.List<WelvoVo.CHAT_INFO_PROTO> items = chat_info;
      foreach(WelvoVo.CHAT_INFO_PROTO current in items)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
        WelvoVoSerializer.Write(current, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO Read(WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO(), source);
          }
          var chat_info = instance.chat_info;
          if(chat_info == null)
          {
            chat_info = new System.Collections.Generic.List<WelvoVo.CHAT_INFO_PROTO>();
          }
          // Reads the run of field-1 chat entries, each bounded by its own sub-item token.
          int fieldNumber = source.FieldNumber;
          do
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
            var item = WelvoVoSerializer.Read((WelvoVo.CHAT_INFO_PROTO)null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            chat_info.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_CHAT_MSG_PROTO(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes the single reward sub-message as field 1; a null reward leaves the field out, and the
  /// output then holds only extension data.
  /// </summary>
  private static void Write(WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO), instance.GetType());
    }
    var reward = instance.reward;
    if(reward != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
      WelvoVoSerializer.Write(reward, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO Read(WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO(), source);
          }
          // The existing reward, if any, is passed into the nested Read, so a second field 1 or a
          // prefilled instance merges into that object and does not replace it.
          var subItem = instance.reward;
          var token = ProtoBuf.ProtoReader.StartSubItem(source);
          var readReward = WelvoVoSerializer.Read(subItem, source);
          ProtoBuf.ProtoReader.EndSubItem(token, source);
          var reward = readReward;
          // The result is stored only when it is not null, so a null from the nested read leaves
          // any earlier reward in place.
          if(reward != null)
          {
            instance.reward = reward;
          }
          continue;
        default:
          if(instance == null)
          {
            ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO(), source);
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if(instance == null)
    {
      ProtoBuf.ProtoReader.NoteObject(instance = new WelvoVo.LOGIC_SC_GET_DO_PRIZE_RET_PROTO(), source);
    }
    return instance;
  }
}
