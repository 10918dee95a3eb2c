/*
 * Describes a scene as a protobuf-net message: a numeric id, a resource string, repeated Audience
 * and OpeningShow entries, and an optional BgSound. The two nested classes are messages of their
 * own, each written length-prefixed inside the outer one. The collections are read-only list
 * properties that callers fill in place, while bgSound is a reference that stays null until it is
 * set.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Scene")]
  public class Scene : global::ProtoBuf.IExtensible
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
    /// The empty string is the default and is not written; a message without tag 2 leaves
    /// resourceId as "".
    /// </summary>
    private string _resourceId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resourceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resourceId
    {
      get { return _resourceId; }
      set { _resourceId = value; }
    }

    /// <summary>
    /// A repeated field with no setter: protobuf-net adds each decoded Audience to this existing
    /// list, so reading into an object that already holds entries appends to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Audience> _audiences = new global::System.Collections.Generic.List<Audience>();
    [global::ProtoBuf.ProtoMember(3, Name=@"audiences", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Audience> audiences
    {
      get { return _audiences; }
    }

    private readonly global::System.Collections.Generic.List<OpeningShow> _openingShows = new global::System.Collections.Generic.List<OpeningShow>();
    [global::ProtoBuf.ProtoMember(4, Name=@"openingShows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OpeningShow> openingShows
    {
      get { return _openingShows; }
    }

    /// <summary>
    /// Null means the field is absent. Nothing is written for it, and after reading a message
    /// without tag 5 it stays null, so readers must check it before use.
    /// </summary>
    private BgSound _bgSound = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bgSound", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BgSound bgSound
    {
      get { return _bgSound; }
      set { _bgSound = value; }
    }

    /// <summary>
    /// One opening show: a string id, its Anims strings and a duration. This class does not fix the
    /// unit of duration.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpeningShow")]
    public class OpeningShow : global::ProtoBuf.IExtensible
    {
      private string _id = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string id
      {
        get { return _id; }
        set { _id = value; }
      }

      /// <summary>
      /// Each string in Anims goes out as its own tag-2 entry in list order and comes back in that
      /// same order.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _Anims = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(2, Name=@"Anims", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> Anims
      {
        get { return _Anims; }
      }

      private uint _duration = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint duration
      {
        get { return _duration; }
        set { _duration = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the trackSrc strings and an interval, both optional; an empty list and a zero interval
    /// write no bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BgSound")]
    public class BgSound : global::ProtoBuf.IExtensible
    {
      private readonly global::System.Collections.Generic.List<string> _trackSrc = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(1, Name=@"trackSrc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> trackSrc
      {
        get { return _trackSrc; }
      }

      private uint _interval = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint interval
      {
        get { return _interval; }
        set { _interval = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unknown tags of the outer Scene land here, kept apart from the stores of each nested
    /// OpeningShow or BgSound.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
