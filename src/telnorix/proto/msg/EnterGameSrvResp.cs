/*
 * Reply holding a single unsigned result code under protobuf field 1, plus a store for fields this
 * class does not declare.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterGameSrvResp")]
  public class EnterGameSrvResp : global::ProtoBuf.IExtensible
  {
    private uint _result = default(uint);
    /// <summary>
    /// TwosComplement on a uint is a plain varint: result 300 is sent as key byte 0x08 then 0xAC
    /// 0x02, while 0 matches DefaultValue and is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
