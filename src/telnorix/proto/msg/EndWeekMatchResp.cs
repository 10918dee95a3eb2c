/*
 * Carries one optional week-match result as a protobuf message: the info sub-message goes out
 * under field 1 and stays null when absent.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndWeekMatchResp")]
  public class EndWeekMatchResp : global::ProtoBuf.IExtensible
  {
    private WeekMatchInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WeekMatchInfo info
    {
      get { return _info; }
      set { _info = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a read followed by a
    /// write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
