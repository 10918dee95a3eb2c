/*
 * A protobuf-net contract for an NPC's name (field 1), position (field 2) and aiid (field 3). The
 * tutorial dialog reads name to label a speaker whose role id is above 10000, and shows an empty
 * name when no entry is found.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NPCConfig")]
  public class NPCConfig : global::ProtoBuf.IExtensible
  {
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Written as a plain varint; the default 0 is left out when serialized, so it also comes back
    /// as 0 when absent.
    /// </summary>
    private uint _position = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

    private uint _aiid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"aiid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint aiid
    {
      get { return _aiid; }
      set { _aiid = value; }
    }

    /// <summary>
    /// Holds fields in the data that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
