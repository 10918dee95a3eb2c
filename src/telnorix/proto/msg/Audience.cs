/*
 * Pairs an unsigned pointId (field 1) with a string id (field 2) in one protobuf message. Both
 * fields are optional and are omitted when they hold their defaults.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Audience")]
  public class Audience : global::ProtoBuf.IExtensible
  {
    private uint _pointId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pointId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pointId
    {
      get { return _pointId; }
      set { _pointId = value; }
    }

    /// <summary>
    /// Starts as an empty string rather than null. An empty id equals the default and is not
    /// written, so an absent id and an empty id read back the same.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
