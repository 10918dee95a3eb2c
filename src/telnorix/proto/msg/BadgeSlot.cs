/*
 * Wraps a single badge_id as field 1 of a protobuf message. A slot with badge_id 0 serializes to
 * no bytes unless its extension store holds unknown fields.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BadgeSlot")]
  public class BadgeSlot : global::ProtoBuf.IExtensible
  {
    private uint _badge_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"badge_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badge_id
    {
      get { return _badge_id; }
      set { _badge_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
