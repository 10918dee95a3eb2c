namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcRoleInfo")]
  public class NpcRoleInfo : global::ProtoBuf.IExtensible
  {
    private uint _npc_role_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint npc_role_id
    {
      get { return _npc_role_id; }
      set { _npc_role_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
