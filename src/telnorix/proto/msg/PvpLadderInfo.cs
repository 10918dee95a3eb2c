/*
 * Holds a list of unsigned league_info values plus a race count, a win count and a maximum winning
 * streak, all sent as unsigned varints under tags 1 to 4.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpLadderInfo")]
  public class PvpLadderInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated uint with no setter: each decoded value is appended in wire order. An empty list
    /// writes nothing, and a reader starts with an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _league_info = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"league_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> league_info
    {
      get { return _league_info; }
    }

    /// <summary>
    /// Tags 1 to 4 match QualifyingNewerInfo's first four fields by name, type and format. Bytes
    /// from this type decode into that one, with its later fields left at zero.
    /// </summary>
    private uint _race_times = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"race_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint race_times
    {
      get { return _race_times; }
      set { _race_times = value; }
    }

    /// <summary>
    /// The code sets no link between win_times and race_times. Each is stored and sent on its own.
    /// </summary>
    private uint _win_times = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win_times
    {
      get { return _win_times; }
      set { _win_times = value; }
    }

    private uint _max_winning_streak = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_winning_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_winning_streak
    {
      get { return _max_winning_streak; }
      set { _max_winning_streak = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
