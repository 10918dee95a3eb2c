/*
 * Records one account's match outcome: the account id, an ExitMatchType exit value, and an
 * optional nested RoleMatchData. Unset fields are skipped on write, and a reader falls back to the
 * same defaults.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerMatchData")]
  public class PlayerMatchData : global::ProtoBuf.IExtensible
  {
    private string _acc_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue both name EMT_END, and they must stay equal. If they
    /// differed, a value equal to the DefaultValue would be skipped on write and then read back as
    /// the initializer.
    /// </summary>
    private ExitMatchType _exit_type = ExitMatchType.EMT_END;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ExitMatchType.EMT_END)]
    public ExitMatchType exit_type
    {
      get { return _exit_type; }
      set { _exit_type = value; }
    }

    /// <summary>
    /// Null means no role data. It is not written, and when tag 3 is present the serializer
    /// constructs the RoleMatchData.
    /// </summary>
    private RoleMatchData _role_data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoleMatchData role_data
    {
      get { return _role_data; }
      set { _role_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
