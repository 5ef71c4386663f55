/*
 * Declares protobuf-net message contracts for fight traffic. Each class only holds data: its
 * attributed properties map to numbered protobuf fields, and the serializer reads and writes them
 * by those numbers, not by property names. Scalar properties carry a DefaultValue that equals
 * their initial value, so a field left at zero, false or the empty string is not written, and it
 * reads back as that same default. List properties are get-only and created up front, so
 * deserialization fills the existing list. Every class implements IExtensible, which keeps
 * undeclared fields so they survive a read-then-write cycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace WelvoVo
{
/// <summary>
/// The contract name is used for schema and type naming, while the bytes on the wire carry only
/// field numbers. Renaming the class or a property leaves old payloads readable, but renumbering a
/// ProtoMember does not.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_MOVE_PROTO")]
public class FIGHT_CS_MOVE_PROTO : IExtensible
{
  /// <summary>
  /// The initializer and the DefaultValue attribute below must agree. The serializer omits x when
  /// it equals the attribute's value, and a reader that finds no field keeps whatever the
  /// initializer set.
  /// </summary>
  private int _x = default(int);
  /// <summary>
  /// TwosComplement is the standard int32 varint. For example, x = 300 under field 1 becomes key
  /// byte 08 followed by AC 02, three bytes in all. A negative value such as -1 always takes a
  /// ten-byte varint, because it is sign-extended to 64 bits.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int x
  {
    get { return _x; }
    set { _x = value; }
  }
  private int _y = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int y
  {
    get { return _y; }
    set { _y = value; }
  }
  /// <summary>
  /// Field 3 here, but nextX is field 4 in the second move class. Numbers are set per class and
  /// must not be copied between them.
  /// </summary>
  private int _nextX = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"nextX", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int nextX
  {
    get { return _nextX; }
    set { _nextX = value; }
  }
  private int _nextY = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"nextY", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int nextY
  {
    get { return _nextY; }
    set { _nextY = value; }
  }
  /// <summary>
  /// Holds fields from the wire whose numbers this class does not declare. It stays null until the
  /// serializer asks for it with createIfMissing set.
  /// </summary>
  private IExtension extensionObject;
  /// <summary>
  /// Extensible.GetExtensionObject allocates the backing store into the ref field only when
  /// createIfMissing is true. Otherwise it returns the current value, which may be null. A message
  /// with no unknown fields therefore never allocates one.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same four coordinates as the first class, but entityID takes field 1 and shifts x, y, nextX and
/// nextY to fields 2 through 5. The bytes of one class therefore do not parse as the other.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_MOVE_PROTO")]
public class FIGHT_SC_MOVE_PROTO : IExtensible
{
  /// <summary>
  /// For uint, TwosComplement writes a plain unsigned varint. An entityID of 0 equals the default
  /// and is left out of the output.
  /// </summary>
  private uint _entityID = default(uint);
  [ProtoMember(1, IsRequired = false, Name=@"entityID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(uint))]
  public uint entityID
  {
    get { return _entityID; }
    set { _entityID = value; }
  }
  private int _x = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int x
  {
    get { return _x; }
    set { _x = value; }
  }
  private int _y = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int y
  {
    get { return _y; }
    set { _y = value; }
  }
  private int _nextX = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"nextX", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int nextX
  {
    get { return _nextX; }
    set { _nextX = value; }
  }
  private int _nextY = default(int);
  [ProtoMember(5, IsRequired = false, Name=@"nextY", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int nextY
  {
    get { return _nextY; }
    set { _nextY = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Four independent int fields numbered 1 to 4. A message whose fields are all zero serializes to
/// zero bytes and still deserializes to an instance with all zeros.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_BOSSNOTIFY_PROTO")]
public class FIGHT_SC_BOSSNOTIFY_PROTO : IExtensible
{
  private int _monsterId = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"monsterId", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int monsterId
  {
    get { return _monsterId; }
    set { _monsterId = value; }
  }
  private int _remainTime = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int remainTime
  {
    get { return _remainTime; }
    set { _remainTime = value; }
  }
  private int _posX = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int posX
  {
    get { return _posX; }
    set { _posX = value; }
  }
  private int _posY = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int posY
  {
    get { return _posY; }
    set { _posY = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Used only as a nested element of the enter-room message's playerData list. Each instance there
/// is written as its own length-delimited sub-message.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA")]
public class FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA : IExtensible
{
  /// <summary>
  /// Empty-string default. A dbID of "" is omitted on write, and a reader with no field 1 keeps "".
  /// </summary>
  private string _dbID = "";
  [ProtoMember(1, IsRequired = false, Name=@"dbID", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string dbID
  {
    get { return _dbID; }
    set { _dbID = value; }
  }
  private string _userID = "";
  [ProtoMember(2, IsRequired = false, Name=@"userID", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string userID
  {
    get { return _userID; }
    set { _userID = value; }
  }
  private int _team = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"team", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int team
  {
    get { return _team; }
    set { _team = value; }
  }
  /// <summary>
  /// Get-only and pre-created, so the serializer adds decoded values to this list instead of
  /// replacing it. Deserializing into an instance that already holds values appends to them.
  /// Without IsPacked, each element gets its own key, so [5, 7] writes two field-4 entries. An
  /// empty list writes nothing.
  /// </summary>
  private readonly List<int> _heroID = new List<int>();
  [ProtoMember(4, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
  public List<int> heroID
  {
    get { return _heroID; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The only content is a repeated sub-message. Zero players serialize to an empty payload, which is
/// indistinguishable from an empty instance.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_ENTER_FIGHT_ROOM_PROTO")]
public class FIGHT_SC_ENTER_FIGHT_ROOM_PROTO : IExtensible
{
  /// <summary>
  /// Elements keep their list order on the wire and on read. Each entry is a length-prefixed
  /// FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA under field 1.
  /// </summary>
  private readonly List<FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA> _playerData = new List<FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA>();
  [ProtoMember(1, Name=@"playerData", DataFormat = DataFormat.Default)]
  public List<FIGHT_ENTER_FIGHT_ROOM_PLAYER_DATA> playerData
  {
    get { return _playerData; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"FIGHT_CS_SELECT_HERO_PROTO")]
public class FIGHT_CS_SELECT_HERO_PROTO : IExtensible
{
  private int _heroID = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int heroID
  {
    get { return _heroID; }
    set { _heroID = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Pairs a string dbID (field 1) with heroID (field 2). A heroID of 0 is not written, so 0 and an
/// absent field read back the same.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_SELECT_HERO_PROTO")]
public class FIGHT_SC_SELECT_HERO_PROTO : IExtensible
{
  private string _dbID = "";
  [ProtoMember(1, IsRequired = false, Name=@"dbID", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string dbID
  {
    get { return _dbID; }
    set { _dbID = value; }
  }
  private int _heroID = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int heroID
  {
    get { return _heroID; }
    set { _heroID = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Declares no fields, so a new instance serializes to zero bytes. Any fields a sender includes are
/// kept only in the extension object.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_SELECT_HERO_CONFIRM_PROTO")]
public class FIGHT_CS_SELECT_HERO_CONFIRM_PROTO : IExtensible
{
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"FIGHT_SC_SELECT_HERO_CONFIRM_PROTO")]
public class FIGHT_SC_SELECT_HERO_CONFIRM_PROTO : IExtensible
{
  private string _dbID = "";
  [ProtoMember(1, IsRequired = false, Name=@"dbID", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string dbID
  {
    get { return _dbID; }
    set { _dbID = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// One repeated int under field 1, written unpacked with one key per element. An empty list
/// produces an empty message.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_LOAD_SCENE_PROTO")]
public class FIGHT_SC_LOAD_SCENE_PROTO : IExtensible
{
  private readonly List<int> _heros = new List<int>();
  [ProtoMember(1, Name=@"heros", DataFormat = DataFormat.TwosComplement)]
  public List<int> heros
  {
    get { return _heros; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// No declared fields. The message's presence is its only content, and it serializes to zero bytes
/// unless extension data was captured on read.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_LOAD_SCENE_CONFIRM_PROTO")]
public class FIGHT_CS_LOAD_SCENE_CONFIRM_PROTO : IExtensible
{
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Mixes a repeated field (1) with two scalars (2, 3). On read the list is appended to, while
/// select and waitTime are overwritten whenever their field appears.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_RANDOM_EVOLVE_HERO_PROTO")]
public class FIGHT_SC_RANDOM_EVOLVE_HERO_PROTO : IExtensible
{
  private readonly List<int> _heros = new List<int>();
  [ProtoMember(1, Name=@"heros", DataFormat = DataFormat.TwosComplement)]
  public List<int> heros
  {
    get { return _heros; }
  }

  private int _select = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"select", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int select
  {
    get { return _select; }
    set { _select = value; }
  }
  private int _waitTime = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"waitTime", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int waitTime
  {
    get { return _waitTime; }
    set { _waitTime = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// No declared fields. A new instance writes zero bytes.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_CONFIME_EVOLVE_HERO_PROTO")]
public class FIGHT_CS_CONFIME_EVOLVE_HERO_PROTO : IExtensible
{
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Six fields numbered 1 to 6: two uints, one bool and three ints. Any of them left at its default
/// is omitted.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_KILL_PROMPT_PROTO")]
public class FIGHT_SC_KILL_PROMPT_PROTO : IExtensible
{
  private uint _entityID = default(uint);
  [ProtoMember(1, IsRequired = false, Name=@"entityID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(uint))]
  public uint entityID
  {
    get { return _entityID; }
    set { _entityID = value; }
  }
  private uint _targetID = default(uint);
  [ProtoMember(2, IsRequired = false, Name=@"targetID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(uint))]
  public uint targetID
  {
    get { return _targetID; }
    set { _targetID = value; }
  }
  /// <summary>
  /// A bool goes on the wire as a varint 0 or 1. Because its default is false, only true is
  /// written, as key byte 18 followed by 01.
  /// </summary>
  private bool _firstBlood = default(bool);
  [ProtoMember(3, IsRequired = false, Name=@"firstBlood", DataFormat = DataFormat.Default)]
  [DefaultValue(default(bool))]
  public bool firstBlood
  {
    get { return _firstBlood; }
    set { _firstBlood = value; }
  }
  private int _continueKill = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"continueKill", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int continueKill
  {
    get { return _continueKill; }
    set { _continueKill = value; }
  }
  private int _mutilKill = default(int);
  [ProtoMember(5, IsRequired = false, Name=@"mutilKill", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int mutilKill
  {
    get { return _mutilKill; }
    set { _mutilKill = value; }
  }
  private int _reliveTime = default(int);
  [ProtoMember(6, IsRequired = false, Name=@"reliveTime", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int reliveTime
  {
    get { return _reliveTime; }
    set { _reliveTime = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A string under field 1 and an int under field 2. An entityName of "" is not written.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_GAME_STATE_PROMPT_PROTO")]
public class FIGHT_SC_GAME_STATE_PROMPT_PROTO : IExtensible
{
  private string _entityName = "";
  [ProtoMember(1, IsRequired = false, Name=@"entityName", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string entityName
  {
    get { return _entityName; }
    set { _entityName = value; }
  }
  private int _leftCount = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"leftCount", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int leftCount
  {
    get { return _leftCount; }
    set { _leftCount = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same wire layout as FIGHT_SC_LOAD_SCENE_PROTO, with a repeated int under field 1. The two
/// classes produce identical bytes for identical lists, so the bytes alone do not say which one was
/// sent.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_RECONNECT_LOAD_SCENE_PROTO")]
public class FIGHT_SC_RECONNECT_LOAD_SCENE_PROTO : IExtensible
{
  private readonly List<int> _heros = new List<int>();
  [ProtoMember(1, Name=@"heros", DataFormat = DataFormat.TwosComplement)]
  public List<int> heros
  {
    get { return _heros; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same layout as the game-state prompt, with a string under field 1 and an int under field 2. The
/// payload alone cannot tell the two apart.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_EVOLUTION_PROMPT_PROTO")]
public class FIGHT_SC_EVOLUTION_PROMPT_PROTO : IExtensible
{
  private string _entityName = "";
  [ProtoMember(1, IsRequired = false, Name=@"entityName", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string entityName
  {
    get { return _entityName; }
    set { _entityName = value; }
  }
  private int _evolution = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"evolution", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int evolution
  {
    get { return _evolution; }
    set { _evolution = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Six int fields numbered 1 to 6. Each is written only when non-zero, so a zero range or countDown
/// is not transmitted and reads back as 0.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_SCENE_POSITION_PROMPT_PROTO")]
public class FIGHT_SC_SCENE_POSITION_PROMPT_PROTO : IExtensible
{
  private int _x = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int x
  {
    get { return _x; }
    set { _x = value; }
  }
  private int _y = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int y
  {
    get { return _y; }
    set { _y = value; }
  }
  private int _smallRange = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"smallRange", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int smallRange
  {
    get { return _smallRange; }
    set { _smallRange = value; }
  }
  private int _bigRange = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"bigRange", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int bigRange
  {
    get { return _bigRange; }
    set { _bigRange = value; }
  }
  private int _countDown = default(int);
  [ProtoMember(5, IsRequired = false, Name=@"countDown", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int countDown
  {
    get { return _countDown; }
    set { _countDown = value; }
  }
  private int _positionID = default(int);
  [ProtoMember(6, IsRequired = false, Name=@"positionID", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int positionID
  {
    get { return _positionID; }
    set { _positionID = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Four int fields numbered 1 to 4. flag is a plain int: the contract places no restriction on
/// which values it may hold.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_SCENE_BOMB_PROMPT_PROTO")]
public class FIGHT_SC_SCENE_BOMB_PROMPT_PROTO : IExtensible
{
  private int _x = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int x
  {
    get { return _x; }
    set { _x = value; }
  }
  private int _y = default(int);
  [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int y
  {
    get { return _y; }
    set { _y = value; }
  }
  private int _range = default(int);
  [ProtoMember(3, IsRequired = false, Name=@"range", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int range
  {
    get { return _range; }
    set { _range = value; }
  }
  private int _flag = default(int);
  [ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int flag
  {
    get { return _flag; }
    set { _flag = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A single int under field 1, the same layout as the sell message below. The two classes are
/// distinguished only by whatever chooses which type to serialize.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_BUY_EQUIPMENT_PROTO")]
public class FIGHT_CS_BUY_EQUIPMENT_PROTO : IExtensible
{
  private int _equipId = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"equipId", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int equipId
  {
    get { return _equipId; }
    set { _equipId = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Identical wire shape to the buy message, so an equipId of 0 produces an empty payload in both.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_CS_SELL_EQUIPMENT_PROTO")]
public class FIGHT_CS_SELL_EQUIPMENT_PROTO : IExtensible
{
  private int _equipId = default(int);
  [ProtoMember(1, IsRequired = false, Name=@"equipId", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int equipId
  {
    get { return _equipId; }
    set { _equipId = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Repeated int under field 1, unpacked. Duplicates in the list are written and read back as
/// duplicates, and an empty list serializes to zero bytes.
/// </summary>
[Serializable, ProtoContract(Name=@"FIGHT_SC_EQUIPMENT_LIST_PROTO")]
public class FIGHT_SC_EQUIPMENT_LIST_PROTO : IExtensible
{
  private readonly List<int> _equipIds = new List<int>();
  [ProtoMember(1, Name=@"equipIds", DataFormat = DataFormat.TwosComplement)]
  public List<int> equipIds
  {
    get { return _equipIds; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
