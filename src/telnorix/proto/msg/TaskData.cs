/*
 * TaskData and its nested ConditionInfo both declare no fields, and each is a separate
 * protobuf-net message. Each keeps the fields it receives in its own extension store, so
 * conditions read from the wire can be written back without loss.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskData")]
  public class TaskData : global::ProtoBuf.IExtensible
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConditionInfo")]
    public class ConditionInfo : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
