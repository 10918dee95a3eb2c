/*
 * Reply to a game start holding unsigned settings under fields 1 to 8: a result code, total,
 * round, overtime, offline overtime and award times, a sync-check switch and a sync-check
 * interval. Each is a varint left out when 0, so a reader sees 0 for any setting that was not
 * sent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameBeginResp")]
  public class GameBeginResp : global::ProtoBuf.IExtensible
  {
    private uint _result = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// No unit is fixed here for the time fields and nothing in this class converts or bounds them;
    /// any uint up to 4294967295 fits, taking at most five varint bytes.
    /// </summary>
    private uint _total_time = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_time
    {
      get { return _total_time; }
      set { _total_time = value; }
    }

    private uint _round_time = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"round_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint round_time
    {
      get { return _round_time; }
      set { _round_time = value; }
    }

    /// <summary>
    /// overtime (field 4) and offline_over_time (field 5) are distinct tags, so reusing or swapping
    /// a tag would make a peer read one value as the other.
    /// </summary>
    private uint _overtime = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"overtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint overtime
    {
      get { return _overtime; }
      set { _overtime = value; }
    }

    private uint _offline_over_time = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"offline_over_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint offline_over_time
    {
      get { return _offline_over_time; }
      set { _offline_over_time = value; }
    }

    private uint _award_time = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"award_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint award_time
    {
      get { return _award_time; }
      set { _award_time = value; }
    }

    /// <summary>
    /// enable_sync_check is a uint rather than a bool, so values other than 0 and 1 also survive a
    /// round trip, and the reader decides how to treat them.
    /// </summary>
    private uint _enable_sync_check = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"enable_sync_check", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint enable_sync_check
    {
      get { return _enable_sync_check; }
      set { _enable_sync_check = value; }
    }

    /// <summary>
    /// Nothing here ties the interval to enable_sync_check, so an interval can be sent while the
    /// switch is 0.
    /// </summary>
    private uint _sync_check_interval = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sync_check_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sync_check_interval
    {
      get { return _sync_check_interval; }
      set { _sync_check_interval = value; }
    }

    /// <summary>
    /// Stores fields that carry undeclared tags, so a newer peer's extra settings are not lost when
    /// this object is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
