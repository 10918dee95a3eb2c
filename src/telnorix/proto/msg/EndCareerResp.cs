/*
 * Returns a repeated list of Chapter messages at field 1. Chapter declares no members, so each
 * entry carries only what its extension store holds.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndCareerResp")]
  public class EndCareerResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only list, filled by appending; clear it before reusing an instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Chapter> _chapters = new global::System.Collections.Generic.List<Chapter>();
    [global::ProtoBuf.ProtoMember(1, Name=@"chapters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Chapter> chapters
    {
      get { return _chapters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
