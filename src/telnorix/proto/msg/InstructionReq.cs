/*
 * Request message with three unsigned fields, tags 1 to 3, each encoded as a varint. Every member
 * has IsRequired false and a DefaultValue of 0, so a field left at 0 is not written. A reader sees
 * a missing field as 0, so the two cases cannot be told apart after a round trip.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstructionReq")]
  public class InstructionReq : global::ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _char_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }

    /// <summary>
    /// Field 3 has no counterpart in InstructionBroadcast; it is a plain uint, so any value from 0
    /// to 4294967295 is accepted.
    /// </summary>
    private uint _recv_type = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recv_type
    {
      get { return _recv_type; }
      set { _recv_type = value; }
    }

    /// <summary>
    /// Holds fields received on the wire that none of the three members map to, so they are written
    /// back out when this message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
