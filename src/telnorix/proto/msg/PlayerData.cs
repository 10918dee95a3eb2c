/*
 * Gathers one player's account id, name, several unsigned values, a list of RoleInfo messages and
 * an optional BadgeSystemInfo under tags 1 to 8. Scalars at their defaults, a null badge_info and
 * an empty roles list are all left out, so a reader gets the same defaults back. Each RoleInfo
 * also carries its own acc_id, and nothing here ties it to this player's acc_id.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerData")]
  public class PlayerData : global::ProtoBuf.IExtensible
  {
    private string _acc_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Declared as uint rather than bool, so any unsigned value is accepted. Only zero is omitted
    /// on write.
    /// </summary>
    private uint _is_home_field = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_home_field", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_home_field
    {
      get { return _is_home_field; }
      set { _is_home_field = value; }
    }

    /// <summary>
    /// pos is declared as uint rather than PositionType, so the serializer accepts any unsigned
    /// value and checks no range against that enum.
    /// </summary>
    private uint _pos = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    private uint _vip = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }

    /// <summary>
    /// Like the other scalars here, score is a varint, so small values take few bytes and zero
    /// takes none.
    /// </summary>
    private uint _score = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// Getter-only list, so deserialization appends decoded entries to it. Reading into an instance
    /// that already holds roles adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoleInfo> _roles = new global::System.Collections.Generic.List<RoleInfo>();
    [global::ProtoBuf.ProtoMember(7, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleInfo> roles
    {
      get { return _roles; }
    }

    /// <summary>
    /// Left null until set, and null is not written. When tag 8 arrives and this is null, the
    /// serializer constructs the BadgeSystemInfo.
    /// </summary>
    private BadgeSystemInfo _badge_info = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"badge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BadgeSystemInfo badge_info
    {
      get { return _badge_info; }
      set { _badge_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
