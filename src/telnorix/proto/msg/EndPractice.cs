/*
 * Carries one count, goal_times, as optional field 1; a value of 0 is not written.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndPractice")]
  public class EndPractice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Encoded as an unsigned varint: values below 128 take one byte after the tag, while 300 needs
    /// two.
    /// </summary>
    private uint _goal_times = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goal_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_times
    {
      get { return _goal_times; }
      set { _goal_times = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
