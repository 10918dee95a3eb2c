/*
 * Describes one player in a MatchTraceData: index, id and side as signed ints in fields 1 to 3,
 * and a name string in field 4.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTracePlayerInfo")]
  public class MatchTracePlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// index, id and side are ints, unlike the uint ids in the other messages here, so they may be
    /// negative, and a negative value takes ten bytes on the wire.
    /// </summary>
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A side of 0 is not written and reads back as 0, because the initializer matches the
    /// DefaultValue.
    /// </summary>
    private int _side = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int side
    {
      get { return _side; }
      set { _side = value; }
    }

    /// <summary>
    /// Field 4 starts as "", and an empty name is not written.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
