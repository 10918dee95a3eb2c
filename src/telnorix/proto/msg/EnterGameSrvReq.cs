/*
 * Request message with one string, session_id, under protobuf field 1; unknown incoming fields are
 * kept in extensionObject through GetExtensionObject.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterGameSrvReq")]
  public class EnterGameSrvReq : global::ProtoBuf.IExtensible
  {
    private string _session_id = "";
    /// <summary>
    /// DataFormat.Default on a string writes it as length-prefixed UTF-8, and a value equal to the
    /// declared default is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string session_id
    {
      get { return _session_id; }
      set { _session_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
