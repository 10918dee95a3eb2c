/*
 * Reports one account's load progress as an account id string under tag 1 and an unsigned progress
 * value under tag 2. Both fields are optional.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVPLoadProgressBroadcast")]
  public class PVPLoadProgressBroadcast : global::ProtoBuf.IExtensible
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
    /// The code puts no range on progress. Zero equals the default and is not sent, so a reader
    /// sees a reported zero and a missing field the same way.
    /// </summary>
    private uint _progress = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint progress
    {
      get { return _progress; }
      set { _progress = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
