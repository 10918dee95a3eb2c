/*
 * Carries a single optional string, client_time, as protobuf-net tag 1. The class neither parses
 * nor checks its format, and an empty value is not written to the wire.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SecMatchStart")]
  public class SecMatchStart : global::ProtoBuf.IExtensible
  {
    private string _client_time = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
