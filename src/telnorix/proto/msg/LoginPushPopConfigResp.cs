/*
 * Response that carries LoginPushPopConfig entries as repeated field 1, each written as a nested
 * message.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginPushPopConfigResp")]
  public class LoginPushPopConfigResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and getter-only, so protobuf-net fills this same list on read by appending to it.
    /// Callers add entries rather than replacing the list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LoginPushPopConfig> _config = new global::System.Collections.Generic.List<LoginPushPopConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"config", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LoginPushPopConfig> config
    {
      get { return _config; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
