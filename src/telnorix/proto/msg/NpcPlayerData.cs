/*
 * Describes an NPC player's id, name, home-field value and list of NpcRoleInfo messages under tags
 * 1 to 4 for protobuf-net. Every scalar starts at its declared default, so an untouched instance
 * writes nothing.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcPlayerData")]
  public class NpcPlayerData : global::ProtoBuf.IExtensible
  {
    private uint _npc_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    /// <summary>
    /// Starts as "", which matches its DefaultValue. An unset name is not written, and a reader
    /// gets "" rather than null.
    /// </summary>
    private string _npc_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc_name
    {
      get { return _npc_name; }
      set { _npc_name = value; }
    }

    /// <summary>
    /// Declared as uint rather than bool, so any unsigned value can travel. Only zero, the default,
    /// is left off the wire.
    /// </summary>
    private uint _is_home_field = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_home_field", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_home_field
    {
      get { return _is_home_field; }
      set { _is_home_field = value; }
    }

    /// <summary>
    /// Created once with no setter, so deserialization adds each decoded tag-4 entry to this same
    /// list. Callers add or clear items instead of replacing the list, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NpcRoleInfo> _npc_roles = new global::System.Collections.Generic.List<NpcRoleInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"npc_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NpcRoleInfo> npc_roles
    {
      get { return _npc_roles; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
