/*
 * Defines protobuf-net message contracts for a login exchange: loading a player by id, verifying a
 * login, fetching a notice, fetching a client version, and logging out. Each class is a plain data
 * holder with optional string fields that default to empty. Every class implements IExtensible, so
 * fields the local contract does not know are kept on read and written back on re-serialization.
 * The protobuf payload does not name its message type, so the surrounding transport must tell the
 * receiver which of these classes to deserialize into.
 */
namespace WelvoVo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_CS_LOAD_PLAYER_PROTO")]
  public class LOGIN_CS_LOAD_PLAYER_PROTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until protobuf-net needs to store unknown fields read from the wire, then holds
    /// them for later re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _dbid = "";
    /// <summary>
    /// Field number 1 is the wire identity; renaming the property keeps compatibility, but changing
    /// the number breaks it with peers. Because the value equals the DefaultValue of "", an empty
    /// id is not written at all and reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dbid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dbid
    {
      get { return _dbid; }
      set { _dbid = value; }
    }

    /// <summary>
    /// Explicit interface member that protobuf-net calls; with createIfMissing true it lazily
    /// allocates the extension store into extensionObject, with false it may return null when
    /// nothing unknown was read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_CS_LOGIN_VERIFY_PROTO")]
  public class LOGIN_CS_LOGIN_VERIFY_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _open_id = "";
    /// <summary>
    /// Fields 1 to 3 are each optional, so a sender may fill any subset; absent ones read back as
    /// "", which callers cannot tell apart from an explicitly sent empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string open_id
    {
      get { return _open_id; }
      set { _open_id = value; }
    }

    private string _sid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sid
    {
      get { return _sid; }
      set { _sid = value; }
    }

    private string _equipment_id = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equipment_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string equipment_id
    {
      get { return _equipment_id; }
      set { _equipment_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has no fields, so it serializes to zero bytes unless extension data is held; only its type
  /// carries meaning.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_CS_GET_GAME_NOTICE_PROTO")]
  public class LOGIN_CS_GET_GAME_NOTICE_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_SC_GET_GAME_NOTICE_PROTO")]
  public class LOGIN_SC_GET_GAME_NOTICE_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _notice = "";
    /// <summary>
    /// Text of the notice; an empty notice is omitted on the wire and reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty request like the notice request; the matching response type below carries the single
  /// version string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_CS_GET_CLIENT_VERSION_PROTO")]
  public class LOGIN_CS_GET_CLIENT_VERSION_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_SC_GET_CLIENT_VERSION_PROTO")]
  public class LOGIN_SC_GET_CLIENT_VERSION_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _version = "";
    /// <summary>
    /// Version travels as free-form text; nothing here parses or compares it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Logout carries no data; any extension fields it read are still preserved when it is
  /// re-serialized.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LOGIN_CS_LOGOUT_PROTO")]
  public class LOGIN_CS_LOGOUT_PROTO : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
