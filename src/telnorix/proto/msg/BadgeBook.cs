/*
 * A badge book made of an unsigned id plus a repeated list of BadgeSlot messages. Each slot is
 * serialized as its own nested field 2 entry.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BadgeBook")]
  public class BadgeBook : global::ProtoBuf.IExtensible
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
    /// The list is readonly and has no setter, so protobuf-net fills it by adding items. Callers
    /// change it through Add or Clear rather than replacing it, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BadgeSlot> _slot_list = new global::System.Collections.Generic.List<BadgeSlot>();
    [global::ProtoBuf.ProtoMember(2, Name=@"slot_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BadgeSlot> slot_list
    {
      get { return _slot_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
