/*
 * One equipment entry inside EquipInfo.slot_info, pairing an id (field 1) with a level (field 2),
 * both unsigned varints.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentSlot")]
  public class EquipmentSlot : global::ProtoBuf.IExtensible
  {
    private uint _equipment_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipment_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equipment_id
    {
      get { return _equipment_id; }
      set { _equipment_id = value; }
    }

    /// <summary>
    /// Fields are written in tag order and either is omitted at 0, so a slot with id 5 and level 0
    /// encodes as just 0x08 0x05.
    /// </summary>
    private uint _equipment_level = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equipment_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint equipment_level
    {
      get { return _equipment_level; }
      set { _equipment_level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
