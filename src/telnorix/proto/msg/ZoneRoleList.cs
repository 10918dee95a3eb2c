/*
 * Serves as the element type of VerifyCDKeyResp.zone_role_list: a zone_id, a level and a name
 * string at tags 1 to 3, all optional.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoneRoleList")]
  public class ZoneRoleList : global::ProtoBuf.IExtensible
  {
    private uint _zone_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zone_id
    {
      get { return _zone_id; }
      set { _zone_id = value; }
    }

    /// <summary>
    /// level and zone_id default to zero and name to the empty string, and fields at those defaults
    /// are left off the wire. An all-default entry in a list still costs two bytes: the tag-3 key
    /// 0x1A and a zero length.
    /// </summary>
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
