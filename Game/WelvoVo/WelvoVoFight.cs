#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace WelvoVo {

  /// <summary>
  /// 0x2001
  /// 客户端请求使用技能
  /// 客户端 -&gt; 服务器
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_CS_USE_SKILL_PROTO")]
  public class FIGHT_CS_USE_SKILL_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net calls this parameterless constructor to create the instance before it assigns
    /// decoded fields. Every field starts at 0, which is also each member's declared default, so a
    /// new request serializes to an empty payload.
    /// </summary>
    public FIGHT_CS_USE_SKILL_PROTO() {
    }

    /// <summary>
    /// Backing field for tag 1. The member is optional with a default of 0, so protobuf-net leaves
    /// it out when it holds 0. The receiver therefore cannot tell an explicit 0 from a value that
    /// was never set. The same holds for every optional scalar member in these classes.
    /// </summary>
    private int skillID_;
    /// <summary>
    /// 技能ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillID {
      get { return skillID_; }
      // Setters assign directly, with no validation or change notification. protobuf-net also
      // writes decoded values through these public setters, so any int the peer sends is accepted
      // as it is.
      set {
        skillID_ = value;
      }
    }

    /// <summary>
    /// Stored as uint and written as a plain varint. A value of 0 is left out like the other
    /// defaults, and the largest id, 4294967295, takes five bytes. Entity ids in these messages
    /// share this uint type, so they copy between messages without casts.
    /// </summary>
    private uint target_;
    /// <summary>
    /// 目标entityID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint target {
      get { return target_; }
      set {
        target_ = value;
      }
    }

    /// <summary>
    /// Coordinates are signed ints encoded as TwosComplement, not ZigZag. A negative value such as
    /// -1 therefore takes ten bytes on the wire, while 1 takes one byte. Changing the format
    /// changes the encoding, so both ends must agree on it.
    /// </summary>
    private int x_;
    /// <summary>
    /// 释放点 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int x {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    /// <summary>
    /// Paired with x under the next tag. Neither setter checks a range, so any bounds on the point
    /// must be enforced by whoever fills or reads the message.
    /// </summary>
    private int y_;
    /// <summary>
    /// 释放点 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    /// <summary>
    /// First of four free integer parameters at tags 5 to 8. The class only carries them and gives
    /// them no meaning, and zero values are dropped from the wire like the other defaults.
    /// </summary>
    private int clientParam1_;
    /// <summary>
    /// 客户端特效参数
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"clientParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam1 {
      get { return clientParam1_; }
      set {
        clientParam1_ = value;
      }
    }

    private int clientParam2_;
    /// <summary>
    /// Tags must stay unique within a contract. If tag 6 were given to another member, peers built
    /// against the two contracts would read each other's values into the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"clientParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam2 {
      get { return clientParam2_; }
      set {
        clientParam2_ = value;
      }
    }

    private int clientParam3_;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"clientParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam3 {
      get { return clientParam3_; }
      set {
        clientParam3_ = value;
      }
    }

    private int clientParam4_;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"clientParam4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam4 {
      get { return clientParam4_; }
      set {
        clientParam4_ = value;
      }
    }

    /// <summary>
    /// Starts null. protobuf-net creates it when fields arrive whose tags this class does not
    /// declare, or when createIfMissing is true. It holds those unknown fields, so re-serializing
    /// an instance keeps data sent by a peer with a wider contract.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it can be reached only through an IExtensible
    /// reference. The field is passed by ref so that Extensible.GetExtensionObject can create the
    /// object and store it on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2009
  /// 服务器通知客户端玩家使用技能
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_USE_SKILL_PROTO")]
  public class FIGHT_SC_USE_SKILL_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries the request's skillID, target, x, y and four client parameters, but under different
    /// tags: skillID is 1 in the request and 2 here, and x is 3 there and 5 here. Values must be
    /// copied property by property, never by reusing one type's bytes as the other.
    /// </summary>
    public FIGHT_SC_USE_SKILL_PROTO() {
    }

    private uint entityID_;
    /// <summary>
    /// 释放者 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    private int skillID_;
    /// <summary>
    /// 技能ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    /// <summary>
    /// Plain int with no enumeration behind it. Because 0 is the default and is not written, a
    /// result of 0 and a missing result both decode as 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// 使用结果
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>
    /// Uint like entityID, so both ids accept the full range from 0 to 4294967295. A target of 0 is
    /// never written.
    /// </summary>
    private uint target_;
    /// <summary>
    /// 目标entityID
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint target {
      get { return target_; }
      set {
        target_ = value;
      }
    }

    private int x_;
    /// <summary>
    /// 释放点 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int x {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    private int y_;
    /// <summary>
    /// 释放点 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    /// <summary>
    /// Tag 7 here but tag 3 in the release message, another reason to map by name when building one
    /// message from the other.
    /// </summary>
    private int level_;
    /// <summary>
    /// 技能等级
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>
    /// The client parameters sit at tags 8 to 11, unlike the request's 5 to 8, because entityID,
    /// result and level take earlier tags here.
    /// </summary>
    private int clientParam1_;
    /// <summary>
    /// 客户端效果参数
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"clientParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam1 {
      get { return clientParam1_; }
      set {
        clientParam1_ = value;
      }
    }

    private int clientParam2_;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"clientParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam2 {
      get { return clientParam2_; }
      set {
        clientParam2_ = value;
      }
    }

    private int clientParam3_;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"clientParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam3 {
      get { return clientParam3_; }
      set {
        clientParam3_ = value;
      }
    }

    private int clientParam4_;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"clientParam4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam4 {
      get { return clientParam4_; }
      set {
        clientParam4_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2010
  /// 服务器通知客户端 技能被打断
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_CANCEL_SKILL_PROTO")]
  public class FIGHT_SC_CANCEL_SKILL_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only two ids. An instance with both left at 0 serializes to an empty payload and
    /// decodes back to the same state.
    /// </summary>
    public FIGHT_SC_CANCEL_SKILL_PROTO() {
    }

    private uint entityID_;
    /// <summary>
    /// 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    private int skillID_;
    /// <summary>
    /// 技能ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 发射子弹和影响
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_RELISE_SKILL_BULLET_DATA")]
  public class FIGHT_RELISE_SKILL_BULLET_DATA : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No message code is listed for this type. Among these contracts it serves as the element type
    /// of the release message's bullets list, where each entry is written as its own
    /// length-prefixed sub-message.
    /// </summary>
    public FIGHT_RELISE_SKILL_BULLET_DATA() {
    }

    /// <summary>
    /// The order here is targetID then bulletID at tags 1 and 2. The hit-report message reverses
    /// this, with bulletID at tag 1 and targetID at tag 2, so entries of the two types must be
    /// paired by property name.
    /// </summary>
    private uint targetID_;
    /// <summary>
    /// 目标entityID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"targetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint targetID {
      get { return targetID_; }
      set {
        targetID_ = value;
      }
    }

    private int bulletID_;
    /// <summary>
    /// 子弹ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int bulletID {
      get { return bulletID_; }
      set {
        bulletID_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2011
  /// 服务器通知客户端 技能释放 (有伤害事件的技能)
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_RELEASE_SKILL_PROTO")]
  public class FIGHT_SC_RELEASE_SKILL_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Joins the use notice's identity fields with a repeated bullets field at tag 6. The list is
    /// created along with the object, so callers add entries to it rather than assign a new list.
    /// </summary>
    public FIGHT_SC_RELEASE_SKILL_PROTO() {
    }

    private uint entityID_;
    /// <summary>
    /// 释放者 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    private int skillID_;
    /// <summary>
    /// 技能ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    private int level_;
    /// <summary>
    /// 技能等级
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    private int x_;
    /// <summary>
    /// 释放点 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int x {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    private int y_;
    /// <summary>
    /// 释放点 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    /// <summary>
    /// Readonly and exposed without a setter, so protobuf-net fills it by calling Add on the
    /// existing list, once for each occurrence of tag 6. An empty list writes nothing. Merging wire
    /// data into an instance that already holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA> bullets_ = new global::System.Collections.Generic.List<global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA>();
    /// <summary>
    /// 子弹和影响
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name = @"bullets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::WelvoVo.FIGHT_RELISE_SKILL_BULLET_DATA> bullets {
      // Returns the live list, not a copy. Changes made through any reference are seen by every
      // holder of this message.
      get { return bullets_; }
    }

    /// <summary>
    /// A single target at tag 7, separate from the targetID of each bullet. protobuf-net writes
    /// members in ascending tag order, so this field follows the bullets on the wire wherever it is
    /// declared.
    /// </summary>
    private uint target_;
    /// <summary>
    /// 目标entityID
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint target {
      get { return target_; }
      set {
        target_ = value;
      }
    }

    /// <summary>
    /// Tags 8 to 11 match the use notice's client parameters, so those four values line up by tag
    /// between the two messages.
    /// </summary>
    private int clientParam1_;
    /// <summary>
    /// 客户端效果参数
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"clientParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam1 {
      get { return clientParam1_; }
      set {
        clientParam1_ = value;
      }
    }

    private int clientParam2_;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"clientParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam2 {
      get { return clientParam2_; }
      set {
        clientParam2_ = value;
      }
    }

    private int clientParam3_;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"clientParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam3 {
      get { return clientParam3_; }
      set {
        clientParam3_ = value;
      }
    }

    private int clientParam4_;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"clientParam4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int clientParam4 {
      get { return clientParam4_; }
      set {
        clientParam4_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2012
  /// 客户端子弹到达后通知服务器
  /// 客户端 -&gt; 服务器
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO")]
  public class FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Client report with one bullet id, one target id and a block cell. Every field is optional,
    /// so a message that leaves all of them at 0 still serializes, as an empty payload.
    /// </summary>
    public FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO() {
    }

    private int bulletID_;
    /// <summary>
    /// 子弹ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int bulletID {
      get { return bulletID_; }
      set {
        bulletID_ = value;
      }
    }

    private uint targetID_;
    /// <summary>
    /// 目标EntityID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"targetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint targetID {
      get { return targetID_; }
      set {
        targetID_ = value;
      }
    }

    /// <summary>
    /// The marker the comment names, 0xffff, is 65535, which is written as a three-byte varint. A
    /// cell at 0 is left out as the default and decodes as 0.
    /// </summary>
    private int blockX_;
    /// <summary>
    /// 动态阻挡 = 0xffff 则表示不符
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"blockX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int blockX {
      get { return blockX_; }
      set {
        blockX_ = value;
      }
    }

    /// <summary>
    /// Tag 4, paired with blockX. The setter stores any int, so the 65535 marker gets no special
    /// handling here and only the reader recognizes it.
    /// </summary>
    private int blockY_;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"blockY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int blockY {
      get { return blockY_; }
      set {
        blockY_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2013
  /// 服务器技能效果(攻击，治疗)
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_SKILL_EFFECT_PROTO")]
  public class FIGHT_SC_SKILL_EFFECT_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reports one entity's outcome. Damage and heal are separate fields, so one message can carry
    /// either one or both.
    /// </summary>
    public FIGHT_SC_SKILL_EFFECT_PROTO() {
    }

    private uint entityID_;
    /// <summary>
    /// 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    /// <summary>
    /// Signed int with no range check. Because 0 is left out, a zero-damage result and a heal-only
    /// message both arrive with damage 0.
    /// </summary>
    private int damage_;
    /// <summary>
    /// 伤害值
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int damage {
      get { return damage_; }
      set {
        damage_ = value;
      }
    }

    /// <summary>
    /// A separate field from damage, not a signed delta. With both defaulting to 0, a message that
    /// sets neither reports no change in either direction.
    /// </summary>
    private int heal_;
    /// <summary>
    /// 回复值
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"heal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int heal {
      get { return heal_; }
      set {
        heal_ = value;
      }
    }

    /// <summary>
    /// A bool in Default format is a one-byte varint holding 0 or 1. False equals the declared
    /// default and is not written, so only a critical hit adds bytes for this field.
    /// </summary>
    private bool isCrit_;
    /// <summary>
    /// 是否暴击
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isCrit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isCrit {
      get { return isCrit_; }
      set {
        isCrit_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2014
  /// 服务器通知子弹销毁
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_DESTORY_BULLET_PROTO")]
  public class FIGHT_SC_DESTORY_BULLET_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only a bullet id, of the same int type used by the release and hit-report messages.
    /// </summary>
    public FIGHT_SC_DESTORY_BULLET_PROTO() {
    }

    /// <summary>
    /// A bulletID of 0 is not written, so a destroy notice for id 0 decodes from an empty payload.
    /// </summary>
    private int bulletID_;
    /// <summary>
    /// 子弹ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int bulletID {
      get { return bulletID_; }
      set {
        bulletID_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x200A
  /// 服务器触发BUFF效果（护盾消失效果）通知客户端
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO")]
  public class FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Names an entity and a buff and adds four generic parameters at tags 3 to 6. Unlike the skill
    /// messages, these are named param1 to param4 rather than clientParam.
    /// </summary>
    public FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO() {
    }

    private uint entityID_;
    /// <summary>
    /// 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    /// <summary>
    /// An int at tag 2. A buffID of 0 is left out like the other defaults.
    /// </summary>
    private int buffID_;
    /// <summary>
    /// BUFFID
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buffID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int buffID {
      get { return buffID_; }
      set {
        buffID_ = value;
      }
    }

    private int param1_;
    /// <summary>
    /// 客户端参数1
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int param1 {
      get { return param1_; }
      set {
        param1_ = value;
      }
    }

    private int param2_;
    /// <summary>
    /// 客户端参数2
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int param2 {
      get { return param2_; }
      set {
        param2_ = value;
      }
    }

    private int param3_;
    /// <summary>
    /// 客户端参数3
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"param3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int param3 {
      get { return param3_; }
      set {
        param3_ = value;
      }
    }

    private int param4_;
    /// <summary>
    /// 客户端参数4
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"param4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int param4 {
      get { return param4_; }
      set {
        param4_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2002
  /// 客户端请求移动
  /// 客户端 -&gt; 服务器
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT2_CS_MOVE_PROTO")]
  public class FIGHT2_CS_MOVE_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Movement step with a current point, a next point, a facing, a speed and a scaled direction
    /// vector. It has no entity id, and each field in the server move message sits one tag higher
    /// because entityID there takes tag 1.
    /// </summary>
    public FIGHT2_CS_MOVE_PROTO() {
    }

    private int x_;
    /// <summary>
    /// 当前位置 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int x {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    private int y_;
    /// <summary>
    /// 当前位置 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    /// <summary>
    /// Integer coordinates encoded like x and y, so each negative value costs ten bytes.
    /// </summary>
    private int nextX_;
    /// <summary>
    /// 下一位置 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nextX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int nextX {
      get { return nextX_; }
      set {
        nextX_ = value;
      }
    }

    private int nextY_;
    /// <summary>
    /// 下一位置 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nextY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int nextY {
      get { return nextY_; }
      set {
        nextY_ = value;
      }
    }

    /// <summary>
    /// The facing is an int kept apart from the dirX and dirY vector. The class stores both without
    /// checking that they agree.
    /// </summary>
    private int dir_;
    /// <summary>
    /// 朝向
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dir {
      get { return dir_; }
      set {
        dir_ = value;
      }
    }

    /// <summary>
    /// An int, so a fractional speed can be carried only if the sender scales it first.
    /// </summary>
    private int speed_;
    /// <summary>
    /// 速度
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>
    /// Fixed point at the scale given above. A direction of (0.71, -0.71) is sent as dirX 71 and
    /// dirY -71, and dividing by 100 gets it back. The negative part costs ten bytes under
    /// TwosComplement.
    /// </summary>
    private int dirX_;
    /// <summary>
    /// 方向向量 X
    /// x,y取小数点后两位乘以100
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"dirX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dirX {
      get { return dirX_; }
      set {
        dirX_ = value;
      }
    }

    /// <summary>
    /// Same hundredths scale as dirX. A vector along the X axis sends dirY 0, which is left out and
    /// decodes as 0.
    /// </summary>
    private int dirY_;
    /// <summary>
    /// 方向向量 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dirY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dirY {
      get { return dirY_; }
      set {
        dirY_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2008
  /// 服务器通知客户端 实体移动
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT2_SC_MOVE_PROTO")]
  public class FIGHT2_SC_MOVE_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds the same movement fields as the client request, plus an entityID that names which
    /// entity moved.
    /// </summary>
    public FIGHT2_SC_MOVE_PROTO() {
    }

    /// <summary>
    /// This field at tag 1 moves every movement field one tag above its place in the client
    /// request. Copying by tag number would shift values into the wrong members.
    /// </summary>
    private uint entityID_;
    /// <summary>
    /// 实体ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint entityID {
      get { return entityID_; }
      set {
        entityID_ = value;
      }
    }

    private int x_;
    /// <summary>
    /// 当前位置 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int x {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    private int y_;
    /// <summary>
    /// 当前位置 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    private int nextX_;
    /// <summary>
    /// 下一位置X
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nextX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int nextX {
      get { return nextX_; }
      set {
        nextX_ = value;
      }
    }

    /// <summary>
    /// Tag 5. Together with nextX at tag 4 it forms the next point.
    /// </summary>
    private int nextY_;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nextY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int nextY {
      get { return nextY_; }
      set {
        nextY_ = value;
      }
    }

    private int dir_;
    /// <summary>
    /// 朝向
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dir {
      get { return dir_; }
      set {
        dir_ = value;
      }
    }

    private int speed_;
    /// <summary>
    /// 速度
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>
    /// No scale is stated for this member, and the class neither scales nor checks the value it
    /// stores.
    /// </summary>
    private int dirX_;
    /// <summary>
    /// 方向向量 X
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dirX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dirX {
      get { return dirX_; }
      set {
        dirX_ = value;
      }
    }

    private int dirY_;
    /// <summary>
    /// 方向向量 Y
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"dirY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int dirY {
      get { return dirY_; }
      set {
        dirY_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  //***************************场操作***********************************
  /// <summary>
  /// 0x2003
  /// 客户端确认加载完成
  /// 客户端 -&gt; 服务器
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO")]
  public class FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Declares no fields, so a serialized instance is an empty byte array unless extension data
    /// was stored. The message type alone carries its meaning.
    /// </summary>
    public FIGHT2_CS_LOAD_SCENE_CONFIRM_PROTO() {
    }

    /// <summary>
    /// The only state this message can hold. It keeps any fields a peer sends beyond the empty
    /// contract.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x2004
  /// 服务器通知客户端加载场景，等待玩家确认加载（角色登录出生之前发送）
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT2_SC_LOAD_SCENE_PROTO")]
  public class FIGHT2_SC_LOAD_SCENE_PROTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only a list of ints. The list is created along with the object and cannot be
    /// replaced.
    /// </summary>
    public FIGHT2_SC_LOAD_SCENE_PROTO() {
    }

    /// <summary>
    /// A repeated int at tag 1 that is not packed, so each element is written with its own key
    /// byte: the three ids 5, 6 and 7 take six bytes in all. Order is kept on the wire, duplicates
    /// are allowed, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> heros_ = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// 场景里的玩家
    /// TID_HERO
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"heros", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heros {
      // Returns the live list. protobuf-net appends decoded ids to it through this getter.
      get { return heros_; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// 0x200B
  /// 剩余时间
  /// 服务器 -&gt; 客户端
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"FIGHT2_SC_LEFT_TIME_PROTO")]
  public class FIGHT2_SC_LEFT_TIME_PROTO : global::ProtoBuf.IExtensible {
    public FIGHT2_SC_LEFT_TIME_PROTO() {
    }

    /// <summary>
    /// Milliseconds in a signed int: 90000 means 90 seconds, and the largest value, 2147483647, is
    /// just under 25 days. A value of 0 is left out, so a missing field and zero time left decode
    /// the same way. A negative value would take ten bytes.
    /// </summary>
    private int leftTime_;
    /// <summary>
    /// 剩余时间(毫秒)
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int leftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

}

#endregion Designer generated code
