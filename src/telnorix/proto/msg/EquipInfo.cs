/*
 * Describes equipment at one position: pos under field 1 and a repeated list of EquipmentSlot
 * sub-messages under field 2, with each slot written as its own length-prefixed entry.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipInfo")]
  public class EquipInfo : global::ProtoBuf.IExtensible
  {
    private uint _pos = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// The list is readonly and created with the object, so slot_info is never null; callers add to
    /// it rather than replace it, and reading a message appends the decoded slots to this same
    /// instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EquipmentSlot> _slot_info = new global::System.Collections.Generic.List<EquipmentSlot>();
    [global::ProtoBuf.ProtoMember(2, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EquipmentSlot> slot_info
    {
      get { return _slot_info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
