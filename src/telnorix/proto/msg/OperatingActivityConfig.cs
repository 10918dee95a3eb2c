/*
 * Pairs an activity id with a repeated list of PrivilegeValue messages, each of which holds its
 * own list of unsigned numbers. Protobuf cannot nest a repeated field directly inside another, so
 * this gives a list of lists. Entries keep their list order on the wire, so an outer index still
 * points to the same inner list after a round trip.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperatingActivityConfig")]
  public class OperatingActivityConfig : global::ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Read-only list that deserialization fills in place. An empty list produces no tag-2 entries
    /// at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PrivilegeValue> _privilege_value = new global::System.Collections.Generic.List<PrivilegeValue>();
    [global::ProtoBuf.ProtoMember(2, Name=@"privilege_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PrivilegeValue> privilege_value
    {
      get { return _privilege_value; }
    }

    /// <summary>
    /// Nested message type whose only job is to wrap one list of uint values so it can sit inside
    /// the outer repeated field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeValue")]
    public class PrivilegeValue : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Each uint is written as a tag-1 varint in list order. An entry whose list is empty still
      /// goes out as a zero-length nested message, so it keeps its slot in privilege_value.
      /// </summary>
      private readonly global::System.Collections.Generic.List<uint> _value = new global::System.Collections.Generic.List<uint>();
      [global::ProtoBuf.ProtoMember(1, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<uint> value
      {
        get { return _value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
