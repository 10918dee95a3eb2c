/*
 * Bundles an unsigned script value, the strings instruction, image and out_link, and a repeated
 * list of OperatingActivityScriptInfo messages under tags 1 to 5. Every scalar begins at its
 * declared default, so a fresh instance writes only the info entries that have been added.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperatingActivityScriptConfig")]
  public class OperatingActivityScriptConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Zero is the default and is omitted, so a reader cannot tell a script value of zero from an
    /// absent field.
    /// </summary>
    private uint _script = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"script", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint script
    {
      get { return _script; }
      set { _script = value; }
    }

    /// <summary>
    /// The three string fields all start as "", matching their DefaultValue. Empty strings are
    /// skipped on write, and absent fields read back as "", not null.
    /// </summary>
    private string _instruction = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instruction
    {
      get { return _instruction; }
      set { _instruction = value; }
    }

    private string _image = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image
    {
      get { return _image; }
      set { _image = value; }
    }

    private string _out_link = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"out_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string out_link
    {
      get { return _out_link; }
      set { _out_link = value; }
    }

    /// <summary>
    /// OperatingActivityScriptInfo declares no fields, so each entry is written as an empty nested
    /// message. The number of entries still survives a round trip, and anything a sender puts
    /// inside an entry is kept in that entry's extension object.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperatingActivityScriptInfo> _info = new global::System.Collections.Generic.List<OperatingActivityScriptInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OperatingActivityScriptInfo> info
    {
      get { return _info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
