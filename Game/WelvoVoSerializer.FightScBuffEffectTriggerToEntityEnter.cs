/*
 * Converts fight messages to and from the protobuf wire format using protobuf-net's low-level
 * ProtoReader and ProtoWriter. Each Read overload loops over field headers and dispatches on the
 * field number to fill one member. It creates the message only when first needed and keeps
 * unrecognised fields as extension data. Each Write overload rejects derived types, emits only
 * non-default scalar members, writes repeated members one element per field, and ends by replaying
 * stored extension data. A Read and Write for the same message must agree on field numbers and
 * wire types, or data written by one side is misread by the other.
 */
using System.Collections.Generic;

public sealed partial class WelvoVoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Decodes a buffer-effect trigger message into obj, or into a new instance when obj is null.
  /// Fields missing from the stream leave the member untouched: a caller who passes an existing obj
  /// with param1 = 9, and a stream without field 3, gets 9 back rather than 0.
  /// </summary>
  private static WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO
      Read(WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop. Fields are taken in stream order, so a scalar field that appears twice keeps its last
    // value.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          // The instance is created inside the case rather than up front so that an obj supplied
          // by the caller is filled in place. NoteObject registers the new instance with the
          // reader so that references in the stream can resolve to it.
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          // Field 1 is read as an unsigned varint to match the uint member; the other fields of
          // this message are signed int32.
          obj.entityID = reader.ReadUInt32();
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          obj.buffID = reader.ReadInt32();
          break;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          obj.param1 = reader.ReadInt32();
          break;
        case 4:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          obj.param2 = reader.ReadInt32();
          break;
        case 5:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          obj.param3 = reader.ReadInt32();
          break;
        case 6:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          obj.param4 = reader.ReadInt32();
          break;
        default:
          // Unknown field numbers are stored on obj as extension data instead of being skipped. A
          // later Write of the same object replays them, so fields unknown to this code survive a
          // round trip.
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
                reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    // An empty message yields no headers, so the instance is created only here in that case; the
    // method therefore never returns null.
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO(),
          reader);
    return obj;
  }

  /// <summary>
  /// Encodes a rune purchase message: index as field 1, then every runeid entry as its own field 2.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_BUY_RUNE_PROTO obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact type may be written; a subclass instance throws instead of being encoded with
    // the base type's fields alone.
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_BUY_RUNE_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_BUY_RUNE_PROTO), obj.GetType());
    {
      int val = obj.index;
      // Zero is the default and is left out of the stream. On read, an absent field keeps whatever
      // the target already holds, which for a fresh instance is also zero.
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        // A negative int32 is sign-extended to ten varint bytes. So index = -1 costs eleven bytes
        // including the header, while index = 1 costs two.
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    // A null list writes nothing, and so does an empty one; the reader cannot tell the two apart.
    if (obj.runeid != null) {
      List<int> list = obj.runeid;
      // Each element gets its own header, which is the unpacked repeated form. The list [4, 9]
      // becomes: header 2, value 4, header 2, value 9.
      foreach (int val in list) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    // Extension data collected by Read is written last, after all known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a rune purchase message. Field 2 accepts both the packed and the unpacked encoding of a
  /// repeated int32 field.
  /// </summary>
  private static WelvoVo.FIGHT_SC_BUY_RUNE_PROTO
      Read(WelvoVo.FIGHT_SC_BUY_RUNE_PROTO obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUY_RUNE_PROTO(), reader);
          obj.index = reader.ReadInt32();
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUY_RUNE_PROTO(), reader);
          // Values go into subList, which starts as the existing runeid list when there is one. A
          // second block of field 2 therefore adds to the same list instead of replacing it.
          var subList = obj.runeid;
          if (subList == null)
            subList = new List<int>();
          // A length-delimited wire type on this varint field marks the packed form: one header, a
          // byte length, then back-to-back varints.
          if (reader.WireType == ProtoBuf.WireType.String) {
            // StartSubItem reads the length prefix and limits the reader to that many bytes.
            // HasSubValue returns false once they are used, so a prefix of 2 followed by varints 4
            // and 9 adds exactly those two values.
            ProtoBuf.SubItemToken token =
                ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(
                ProtoBuf.WireType.Variant, reader))
              subList.Add(reader.ReadInt32());
            // EndSubItem closes the length-limited region and returns the reader to the outer
            // message. It must run after the inner loop and before the outer loop reads the next
            // header.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          } else {
            // In the unpacked form the current header is already consumed, so the first value is
            // read unconditionally. TryReadFieldHeader then consumes the next header only if it
            // has the same field number. This reads a run of field 2 entries in one pass and
            // leaves any other header for the outer loop.
            int _;
            do {
              subList.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(_ = reader.FieldNumber));
          }
          break;
        default:
          // Unknown fields are kept the same way as in the other readers, so they can be written
          // back later.
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_BUY_RUNE_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_BUY_RUNE_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes entityID as field 1 (an unsigned varint) and skillID as field 2; each is omitted when
  /// zero.
  /// </summary>
  private static void Write(WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO obj,
                            ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO), obj.GetType());
    {
      // WriteUInt32 matches the ReadUInt32 used for field 1 on the read side; mixing the signed
      // and unsigned calls would change how large ids come back.
      uint val = obj.entityID;
      if (val != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
      }
    }
    {
      int val = obj.skillID;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Mirrors the Write above: each case fills one member, and a repeated field number keeps its
  /// last value.
  /// </summary>
  private static WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO
      Read(WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO obj,
           ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO(), reader);
          obj.entityID = reader.ReadUInt32();
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO(), reader);
          obj.skillID = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_CANCEL_SKILL_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes the chosen buffs as one field 1 per element; there are no single-value fields. A null
  /// or empty buffs list produces only the extension data.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO obj,
        ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO), obj.GetType());
    if (obj.buffs != null) {
      List<int> list = obj.buffs;
      foreach (int val in list) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the buff list with the same packed-or-unpacked handling used for rune ids, plus
  /// extension data for every other field number.
  /// </summary>
  private static WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO
      Read(WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO obj,
           ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO(), reader);
          // Starting from the existing buffs list means repeated field 1 blocks add to it instead
          // of starting over.
          var subList = obj.buffs;
          if (subList == null)
            subList = new List<int>();
          // Packed input arrives as one length-delimited block of varints and is read until the
          // block's bytes run out.
          if (reader.WireType == ProtoBuf.WireType.String) {
            ProtoBuf.SubItemToken token =
                ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(
                ProtoBuf.WireType.Variant, reader))
              subList.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          } else {
            // Unpacked input repeats header 1 before each value; the loop keeps reading values
            // while the next header is still field 1.
            int _;
            do {
              subList.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(_ = reader.FieldNumber));
          }
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes entityID and killerID as unsigned varints in fields 1 and 2, and reliveTime as a
  /// signed field 3. A reliveTime of zero is not sent, so readers cannot tell it from an absent
  /// value.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_DEAD_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_DEAD_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_DEAD_PROTO), obj.GetType());
    {
      uint val = obj.entityID;
      if (val != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
      }
    }
    {
      uint val = obj.killerID;
      if (val != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
      }
    }
    {
      int val = obj.reliveTime;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the death message. The two id fields use ReadUInt32 and reliveTime uses ReadInt32,
  /// matching the calls in the Write above.
  /// </summary>
  private static WelvoVo.FIGHT_SC_DEAD_PROTO
      Read(WelvoVo.FIGHT_SC_DEAD_PROTO obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEAD_PROTO(), reader);
          obj.entityID = reader.ReadUInt32();
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEAD_PROTO(), reader);
          obj.killerID = reader.ReadUInt32();
          break;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEAD_PROTO(), reader);
          obj.reliveTime = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEAD_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_DEAD_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes a single int32 target as field 1. When target is 0 and no extension data is stored,
  /// the message body is empty.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO), obj.GetType());
    {
      int val = obj.target;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads field 1 into target and stores any other field as extension data. An empty body still
  /// returns a new instance with target left at zero.
  /// </summary>
  private static WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO
      Read(WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO obj,
           ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO(), reader);
          obj.target = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_DEL_DS_TARGET_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes bulletID as field 1, omitted when zero. A zero id is therefore indistinguishable from
  /// a missing one after reading.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO), obj.GetType());
    {
      int val = obj.bulletID;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Fills bulletID from field 1; every other field number goes to extension data.
  /// </summary>
  private static WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO
      Read(WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO obj,
           ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO(), reader);
          obj.bulletID = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_DESTORY_BULLET_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Writes cnt as field 1 only when it is non-zero; a negative count takes the ten-byte varint
  /// form.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO), obj.GetType());
    {
      int val = obj.cnt;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads cnt from field 1, with the same lazy creation and extension handling as the other
  /// readers.
  /// </summary>
  private static WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO
      Read(WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO(), reader);
          obj.cnt = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_DS_CNT_INFO_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// success is an int32 varint in field 1, not a boolean, so any non-zero value is sent as it is.
  /// target goes in field 2, and both are skipped at zero.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_DS_TARGET_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_DS_TARGET_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_DS_TARGET_PROTO), obj.GetType());
    {
      int val = obj.success;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.target;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads success and target from fields 1 and 2. When one is absent, the member keeps its prior
  /// value.
  /// </summary>
  private static WelvoVo.FIGHT_SC_DS_TARGET_PROTO
      Read(WelvoVo.FIGHT_SC_DS_TARGET_PROTO obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DS_TARGET_PROTO(), reader);
          obj.success = reader.ReadInt32();
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DS_TARGET_PROTO(), reader);
          obj.target = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(
                obj = new WelvoVo.FIGHT_SC_DS_TARGET_PROTO(), reader);
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject(
          obj = new WelvoVo.FIGHT_SC_DS_TARGET_PROTO(), reader);
    return obj;
  }

  /// <summary>
  /// Encodes an entity entry: isMe, entityID, x, y and type in fields 1 to 5, then each prop as a
  /// nested message in field 6.
  /// </summary>
  private static void
  Write(WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(WelvoVo.FIGHT_SC_ENTITY_ENTER_PROTO), obj.GetType());
    {
      bool val = obj.isMe;
      // A bool is written only when true. false is the default and is omitted, so a reader sees
      // false whenever field 1 is absent.
      if (val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
      }
    }
    {
      uint val = obj.entityID;
      if (val != default(uint)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
      }
    }
    {
      // x and y are signed int32 varints. A negative coordinate such as -3 is sign-extended to ten
      // bytes, while 3 fits in one.
      int val = obj.x;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.y;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.type;
      if (val != default(int)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    // Each prop becomes its own field 6 entry. A null list writes none, and the order of the list
    // is kept on the wire.
    if (obj.props != null) {
      List<WelvoVo.FightPBProp> list = obj.props;
      foreach (WelvoVo.FightPBProp val in list) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(
            6, ProtoBuf.WireType.String, writer);
        // StartSubItem and EndSubItem frame the element as a length-delimited sub-message. They
        // must stay paired around the nested Write so that the outer message resumes at the right
        // point.
        ProtoBuf.SubItemToken token =
            ProtoBuf.ProtoWriter.StartSubItem(val, writer);
        // Overload resolution picks the Write for FightPBProp, which encodes the element's own
        // fields inside the frame opened above.
        Write(val, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Stored extension data follows the props, so fields unknown to this code are written back
    // after all known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
};
