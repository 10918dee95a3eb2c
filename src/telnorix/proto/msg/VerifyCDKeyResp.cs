/*
 * The response to a cdkey check: a numeric result, a protect_reason string, a list of ZoneRoleList
 * entries, and the plat_ip, plat_port and plat_protocol settings, all optional protobuf-net
 * fields. This class pairs with VerifyCDKeyReq only by name; no code here links the two.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyCDKeyResp")]
  public class VerifyCDKeyResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A zero result is the default and is not sent, so a reader cannot tell it from a missing
    /// result. This class does not define what each value means.
    /// </summary>
    private uint _result = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    private string _protect_reason = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"protect_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string protect_reason
    {
      get { return _protect_reason; }
      set { _protect_reason = value; }
    }

    /// <summary>
    /// Holds one ZoneRoleList per entry, written as repeated tag-3 fields in list order. The list
    /// has no setter, so callers add to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ZoneRoleList> _zone_role_list = new global::System.Collections.Generic.List<ZoneRoleList>();
    [global::ProtoBuf.ProtoMember(3, Name=@"zone_role_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ZoneRoleList> zone_role_list
    {
      get { return _zone_role_list; }
    }

    /// <summary>
    /// A plain string; the class does not parse it or check it as an address.
    /// </summary>
    private string _plat_ip = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"plat_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string plat_ip
    {
      get { return _plat_ip; }
      set { _plat_ip = value; }
    }

    private uint _plat_port = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"plat_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plat_port
    {
      get { return _plat_port; }
      set { _plat_port = value; }
    }

    private uint _plat_protocol = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"plat_protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plat_protocol
    {
      get { return _plat_protocol; }
      set { _plat_protocol = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
