/*
 * Per-player match statistics, used in the ExitGameResp home and away lists: account id, role id,
 * race count, win count and an mvp value, under fields 1 to 5. Each field is omitted on the wire
 * when it equals its default.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameData")]
  public class GameData : global::ProtoBuf.IExtensible
  {
    private string _acc_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    private uint _role_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }

    private uint _race_times = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"race_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint race_times
    {
      get { return _race_times; }
      set { _race_times = value; }
    }

    /// <summary>
    /// No relation between win_times and race_times is enforced here; each is read and written on
    /// its own.
    /// </summary>
    private uint _win_times = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_times
    {
      get { return _win_times; }
      set { _win_times = value; }
    }

    /// <summary>
    /// mvp is a plain uint: at 0, field 5 is left out entirely, and any other value is written as a
    /// varint after key byte 0x28.
    /// </summary>
    private uint _mvp = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mvp
    {
      get { return _mvp; }
      set { _mvp = value; }
    }

    /// <summary>
    /// Unknown fields are kept here so that stats from a peer with extra fields pass through
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
