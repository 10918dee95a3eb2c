/*
 * One trace record: an int frame_and_type as field 1 and a list of int values as repeated field 2.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTraceEntry")]
  public class MatchTraceEntry : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A signed int with TwosComplement, so any negative value is written as a ten-byte varint; 0
    /// is not written.
    /// </summary>
    private int _frame_and_type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"frame_and_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int frame_and_type
    {
      get { return _frame_and_type; }
      set { _frame_and_type = value; }
    }

    /// <summary>
    /// Repeated ints without IsPacked, so each value gets its own field 2 tag, and a negative value
    /// such as -1 costs ten bytes plus its tag. A 0 in the list is still written, since skipping
    /// defaults applies only to single fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _values = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> values
    {
      get { return _values; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
