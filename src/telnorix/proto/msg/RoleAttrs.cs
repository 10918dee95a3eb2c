/*
 * Pairs a role id with a repeated list of KeyValueData attribute entries under tags 1 and 2. A
 * zero id and an empty list both write nothing.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleAttrs")]
  public class RoleAttrs : global::ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A List, not a dictionary: entries keep their wire order, and nothing here rejects two
    /// entries with equal contents. Deserialization appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<KeyValueData> _attrs = new global::System.Collections.Generic.List<KeyValueData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KeyValueData> attrs
    {
      get { return _attrs; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
