/*
 * Holds three unsigned numbers for one goods_id as fields 1 to 3. Each is a varint that is omitted
 * when 0 and read back as 0 when missing.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitTimeBoxInfo")]
  public class LimitTimeBoxInfo : global::ProtoBuf.IExtensible
  {
    private uint _goods_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }

    /// <summary>
    /// Field 2. The code gives no unit or epoch for next_open_time, and a value of 0 also stands
    /// for "not sent", because 0 is never written.
    /// </summary>
    private uint _next_open_time = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_open_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_open_time
    {
      get { return _next_open_time; }
      set { _next_open_time = value; }
    }

    /// <summary>
    /// Field 3. open_times is a count stored as a uint, so it can never go negative, and in C#'s
    /// default unchecked context an increment past 4294967295 wraps to 0.
    /// </summary>
    private uint _open_times = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint open_times
    {
      get { return _open_times; }
      set { _open_times = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
