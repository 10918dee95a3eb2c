/*
 * Top-level container that holds BadgeBook entries in repeated field 1; badge slots are reached
 * through each BadgeBook's slot_list.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BadgeSystemInfo")]
  public class BadgeSystemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only list, filled in wire order during deserialization. Merging into an instance that
    /// already has books appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BadgeBook> _badge_book = new global::System.Collections.Generic.List<BadgeBook>();
    [global::ProtoBuf.ProtoMember(1, Name=@"badge_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BadgeBook> badge_book
    {
      get { return _badge_book; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
