/*
 * Serializes and deserializes several server-to-client message types with protobuf-net, as
 * hand-written Write and Read overloads on a partial TypeModel subclass, chosen by the static type
 * of the obj argument. Each Write checks the exact runtime type, emits only fields holding a
 * non-default value in field-number order, and finishes by appending any unknown fields captured
 * earlier. Each Read loops over field headers until the reader reports the end of the current
 * message, creates the target instance when it is first needed, and stores unrecognised fields as
 * extension data so they survive a round trip. Nested messages are framed by StartSubItem and
 * EndSubItem tokens, which must be paired around the recursive call.
 */
using System;
using ProtoBuf.Meta;
using WelvoVo;

public sealed partial class WelvoVoSerializer : TypeModel
{
  /// <summary>
  /// Fills obj from the reader, or builds a new instance when obj is null; fields missing from the
  /// stream keep whatever value obj already had, so passing an existing object merges into it
  /// rather than resetting it.
  /// </summary>
  private static WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO Read(LOGIC_SC_ACHIEVE_DTA_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, which
    // ends the loop; a repeated scalar field number overwrites the value read earlier, so the last
    // occurrence wins.
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          // The instance is created on the first field and registered with the reader through
          // NoteObject before any value is assigned; the same guard is repeated in every case
          // because any field may arrive first.
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          obj.achieve_grade = source.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          obj.achieve_sore = source.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          obj.reward_grade = source.ReadInt32();
          continue;
        case 4:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          obj.rank = source.ReadInt32();
          continue;
        case 5:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          // Repeated field 5 is collected into local, which starts as the object's existing list
          // when it has one, so entries already present are kept and new ones are appended after
          // them.
          System.Collections.Generic.List<WelvoVo.ACHIEVE_INFO_PROTO> local = obj.achieve_info;
          if (local == null)
            local = new System.Collections.Generic.List<WelvoVo.ACHIEVE_INFO_PROTO>();
          // The current field number is remembered so the do-while can keep consuming consecutive
          // entries that share it, without going back through the outer switch for each one.
          int num = source.FieldNumber;
          do
          {
            System.Collections.Generic.List<WelvoVo.ACHIEVE_INFO_PROTO> items = local;
            // Each list entry is a length-delimited sub-message; the token from StartSubItem
            // bounds the nested read so the inner loop stops at the entry's end, and EndSubItem
            // must get that same token before the next header is read.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing null makes the nested Read create a fresh entry each time instead of merging
            // into a shared object.
            ACHIEVE_INFO_PROTO new_obj = WelvoVoSerializer.Read((ACHIEVE_INFO_PROTO) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            items.Add(new_obj);
          }
          while (source.TryReadFieldHeader(num));
          continue;
        default:
          // Any field number without a case is kept as extension data on obj rather than skipped,
          // so a later Write of the same object can emit it again.
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    // Creating the instance here guarantees a non-null result even for an empty message, where the
    // loop body never runs.
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ACHIEVE_DTA_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Writes the single optional nested player message in field 1, followed by any preserved unknown
  /// fields.
  /// </summary>
  private static void Write(LOGIC_SC_ADD_BLACK_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact declared type is accepted; a derived instance throws instead of being written
    // without the members this method does not know about.
    if (obj.GetType() != typeof (LOGIC_SC_ADD_BLACK_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_ADD_BLACK_RET_PROTO), obj.GetType());
    PLAYER_INFO_PROTO player_info = obj.player_info;
    // A null player_info writes nothing for field 1, which the reader sees as the field being
    // absent.
    if (player_info != null)
    {
      // WireType.String is the length-delimited wire type used for nested messages as well as
      // text; for field 1 the tag byte is (1 << 3) | 2 = 10.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      // The length prefix of the nested message is settled only when EndSubItem is called with
      // this token, so the start, the nested Write and the end must stay in this order.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) player_info, dest);
      WelvoVoSerializer.Write(player_info, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // Emits the unknown fields captured by an earlier Read of this object, after the known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Reads field 1 as a nested player message and stores all other fields as extension data,
  /// creating obj when null.
  /// </summary>
  private static WelvoVo.LOGIC_SC_ADD_BLACK_RET_PROTO Read(LOGIC_SC_ADD_BLACK_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      PLAYER_INFO_PROTO player_info;
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ADD_BLACK_RET_PROTO()), source);
          // The current nested object is handed to the nested Read, so a second occurrence of
          // field 1 updates the existing instance instead of replacing it, as protobuf merge rules
          // expect for message fields.
          player_info = obj.player_info;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          PLAYER_INFO_PROTO new_obj = WelvoVoSerializer.Read(player_info, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          PLAYER_INFO_PROTO player_info_1 = new_obj;
          // The result is stored only when non-null, leaving an existing player_info untouched
          // otherwise.
          if (player_info_1 != null)
          {
            obj.player_info = player_info_1;
            continue;
          }
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ADD_BLACK_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_ADD_BLACK_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Same layout as the add-black reply: one optional nested player message in field 1, plus the
  /// preserved unknown fields.
  /// </summary>
  private static void Write(LOGIC_SC_APPLY_FRIEND_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_APPLY_FRIEND_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_APPLY_FRIEND_RET_PROTO), obj.GetType());
    PLAYER_INFO_PROTO player_info = obj.player_info;
    if (player_info != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) player_info, dest);
      WelvoVoSerializer.Write(player_info, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Mirrors the add-black Read: field 1 is merged into any existing player_info, other fields go
  /// to extension data, and an empty message still yields a new instance.
  /// </summary>
  private static WelvoVo.LOGIC_SC_APPLY_FRIEND_RET_PROTO Read(LOGIC_SC_APPLY_FRIEND_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      PLAYER_INFO_PROTO player_info;
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_APPLY_FRIEND_RET_PROTO()), source);
          player_info = obj.player_info;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          PLAYER_INFO_PROTO new_obj = WelvoVoSerializer.Read(player_info, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          PLAYER_INFO_PROTO player_info_1 = new_obj;
          if (player_info_1 != null)
          {
            obj.player_info = player_info_1;
            continue;
          }
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_APPLY_FRIEND_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_APPLY_FRIEND_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Writes two int32 values as varints, skipping each one that is zero; with reward_id 0 and
  /// reward_type 3 only the bytes 0x10 0x03 are produced before any extension data.
  /// </summary>
  private static void Write(LOGIC_SC_BOX_REWARD_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_BOX_REWARD_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_BOX_REWARD_RET_PROTO), obj.GetType());
    int num1 = obj.reward_id;
    // Zero values are not sent, so on the reading side the field keeps whatever value the target
    // object already holds.
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    }
    int num2 = obj.reward_type;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Assigns each known field as it arrives, in whatever order the stream lists them; the order
  /// Write uses is not required.
  /// </summary>
  private static WelvoVo.LOGIC_SC_BOX_REWARD_RET_PROTO Read(LOGIC_SC_BOX_REWARD_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_BOX_REWARD_RET_PROTO()), source);
          obj.reward_id = source.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_BOX_REWARD_RET_PROTO()), source);
          obj.reward_type = source.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_BOX_REWARD_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_BOX_REWARD_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Sends index in field 1 only when non-zero, so an index of 0 cannot be told apart on the wire
  /// from an unset one.
  /// </summary>
  private static void Write(LOGIC_SC_CHOOSE_FLAG_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_CHOOSE_FLAG_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_CHOOSE_FLAG_RET_PROTO), obj.GetType());
    int num = obj.index;
    if (num != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// A missing field 1 leaves index unchanged on obj, which matters when merging into an instance
  /// the caller supplied.
  /// </summary>
  private static WelvoVo.LOGIC_SC_CHOOSE_FLAG_RET_PROTO Read(LOGIC_SC_CHOOSE_FLAG_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_CHOOSE_FLAG_RET_PROTO()), source);
          obj.index = source.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_CHOOSE_FLAG_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_CHOOSE_FLAG_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Same single-varint layout as the flag reply, carrying bgm_id in field 1 and omitting it when
  /// zero.
  /// </summary>
  private static void Write(LOGIC_SC_COMPOSE_BGM_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_COMPOSE_BGM_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_COMPOSE_BGM_RET_PROTO), obj.GetType());
    int num = obj.bgm_id;
    if (num != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  private static WelvoVo.LOGIC_SC_COMPOSE_BGM_RET_PROTO Read(LOGIC_SC_COMPOSE_BGM_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_COMPOSE_BGM_RET_PROTO()), source);
          obj.bgm_id = source.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_COMPOSE_BGM_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_COMPOSE_BGM_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Combines an int32 in field 1 with an int64 in field 2; both use the varint wire type, and the
  /// matching Read uses ReadInt64 for field 2 so values beyond the 32-bit range come back intact.
  /// </summary>
  private static void Write(LOGIC_SC_DEAL_RELATION_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_DEAL_RELATION_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_DEAL_RELATION_RET_PROTO), obj.GetType());
    int num1 = obj.deal_type;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    }
    // The 64-bit zero check uses 0L; for example player_id 300 is written as tag 0x10 followed by
    // the varint bytes 0xAC 0x02.
    long num2 = obj.player_id;
    if (num2 != 0L)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  private static WelvoVo.LOGIC_SC_DEAL_RELATION_RET_PROTO Read(LOGIC_SC_DEAL_RELATION_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DEAL_RELATION_RET_PROTO()), source);
          obj.deal_type = source.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DEAL_RELATION_RET_PROTO()), source);
          // Read as a 64-bit varint to match the WriteInt64 call on the writing side.
          obj.player_id = source.ReadInt64();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DEAL_RELATION_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DEAL_RELATION_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// This message has no declared fields, so the only bytes written are extension data carried over
  /// from an earlier Read; the subtype check still runs first.
  /// </summary>
  private static void Write(LOGIC_SC_DO_SIGN_RETURN_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_DO_SIGN_RETURN_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_DO_SIGN_RETURN_PROTO), obj.GetType());
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// With no known fields, every header that arrives is stored as extension data, so no switch is
  /// needed.
  /// </summary>
  private static WelvoVo.LOGIC_SC_DO_SIGN_RETURN_PROTO Read(LOGIC_SC_DO_SIGN_RETURN_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DO_SIGN_RETURN_PROTO()), source);
      source.AppendExtensionData(obj);
    }
    // An empty payload skips the loop entirely and still returns a new instance here.
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DO_SIGN_RETURN_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Writes five optional scalars: the target id as int64 in field 1 and four int32 values in
  /// fields 2 to 5, each omitted when zero.
  /// </summary>
  private static void Write(LOGIC_SC_DS_PLAYER_RET_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_DS_PLAYER_RET_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_DS_PLAYER_RET_PROTO), obj.GetType());
    long num1 = obj.tar_player_id;
    if (num1 != 0L)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
    }
    int num2 = obj.ds_scene;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = obj.ds_type;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    int num4 = obj.ds_crit;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
    }
    int num5 = obj.cur_neg_power;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }

  /// <summary>
  /// Each case assigns exactly one property; field 1 is read with ReadInt64 to match the int64
  /// written for tar_player_id.
  /// </summary>
  private static WelvoVo.LOGIC_SC_DS_PLAYER_RET_PROTO Read(LOGIC_SC_DS_PLAYER_RET_PROTO obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          obj.tar_player_id = source.ReadInt64();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          obj.ds_scene = source.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          obj.ds_type = source.ReadInt32();
          continue;
        case 4:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          obj.ds_crit = source.ReadInt32();
          continue;
        case 5:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          obj.cur_neg_power = source.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
          source.AppendExtensionData(obj);
          continue;
      }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new LOGIC_SC_DS_PLAYER_RET_PROTO()), source);
    return obj;
  }

  /// <summary>
  /// Writes fifteen optional fields of mixed types in ascending field-number order, then the
  /// preserved unknown fields.
  /// </summary>
  private static void Write(LOGIC_SC_ENTITY_ENTER_PROTO obj, global::ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LOGIC_SC_ENTITY_ENTER_PROTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LOGIC_SC_ENTITY_ENTER_PROTO), obj.GetType());
    // A bool is sent only when true, as varint 1 under tag 0x08; false is treated as the default
    // and produces no bytes.
    bool num1 = obj.isMe;
    if (num1)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(num1, dest);
    }
    // entityID is unsigned, so it goes through WriteUInt32; values with the top bit set still take
    // at most five varint bytes, unlike a negative int32.
    uint num2 = obj.entityID;
    if (num2 != 0U)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
    }
    int num3 = obj.mapID;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    // x and y may be negative, and each negative coordinate costs ten bytes on the wire because
    // int32 varints are sign-extended to 64 bits.
    int num4 = obj.x;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
    }
    int num5 = obj.y;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
    }
    int num6 = obj.type;
    if (num6 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
    }
    int num7 = obj.modelID;
    if (num7 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
    }
    int num8 = obj.skinID;
    if (num8 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
    }
    int num9 = obj.petID;
    if (num9 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
    }
    int num10 = obj.level;
    if (num10 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
    }
    string name = obj.name;
    // Both null and the empty string are skipped, so a reader cannot tell them apart; a non-empty
    // name is written as length-prefixed UTF-8 under tag (11 << 3) | 2 = 90.
    if (name != null && name != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(name, dest);
    }
    int num11 = obj.speed;
    if (num11 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num11, dest);
    }
    int num12 = obj.fightFlag;
    if (num12 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
    }
    // player_id is 64-bit and separate from the unsigned 32-bit entityID in field 2; each is
    // written only when non-zero.
    long num13 = obj.player_id;
    if (num13 != 0L)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(num13, dest);
    }
    // buff goes out as a plain string in field 15, the last field number whose tag fits in one
    // byte, (15 << 3) | 2 = 122; numbers from 16 on need a two-byte tag.
    string buff = obj.buff;
    if (buff != null && buff != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(buff, dest);
    }
    // Unknown fields go last, after all fifteen known ones, in the same position as in every other
    // Write here.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
