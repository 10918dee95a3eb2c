/*
 * A request message with the cdkey string at tag 1 and zone_id at tag 2, both optional. An empty
 * cdkey and a zero zone_id are not written, so the receiver sees them as absent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyCDKeyReq")]
  public class VerifyCDKeyReq : global::ProtoBuf.IExtensible
  {
    private string _cdkey = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cdkey
    {
      get { return _cdkey; }
      set { _cdkey = value; }
    }

    /// <summary>
    /// This field is tag 2 here but tag 1 in ZoneRoleList; tags count per message, so the two never
    /// clash.
    /// </summary>
    private uint _zone_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zone_id
    {
      get { return _zone_id; }
      set { _zone_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
