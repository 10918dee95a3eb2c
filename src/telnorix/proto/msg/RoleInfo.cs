/*
 * Describes one role for protobuf-net: account id, role id, index, grade, badge book id, a list of
 * FashionSlotProto entries, four optional GameData blocks (regular, qualifying, room_free and
 * clone_fight), and a repeated list of grade award flags. Each GameData block is null until set
 * and is written only when non-null. A block set to a new, all-default GameData is still written
 * as an empty nested message, so a reader can tell a missing block from a default one.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
  public class RoleInfo : global::ProtoBuf.IExtensible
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
    /// id and index are separate fields. The code does not tie index to this role's position in
    /// PlayerData.roles or any other list.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _index = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// grade and badge_book_id travel as plain unsigned varints and are omitted at zero, so zero
    /// cannot be told apart from absence.
    /// </summary>
    private uint _grade = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private uint _badge_book_id = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"badge_book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint badge_book_id
    {
      get { return _badge_book_id; }
      set { _badge_book_id = value; }
    }

    /// <summary>
    /// Getter-only list: decoding appends each tag-6 FashionSlotProto in wire order, and an empty
    /// list produces no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FashionSlotProto> _fashion_slot_info = new global::System.Collections.Generic.List<FashionSlotProto>();
    [global::ProtoBuf.ProtoMember(6, Name=@"fashion_slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FashionSlotProto> fashion_slot_info
    {
      get { return _fashion_slot_info; }
    }

    /// <summary>
    /// The four GameData fields share one type but use distinct tags 7 to 10. Moving a block from
    /// one property to another changes its tag on the wire, and a reader decodes each tag into its
    /// own instance.
    /// </summary>
    private GameData _regular = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"regular", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameData regular
    {
      get { return _regular; }
      set { _regular = value; }
    }

    private GameData _qualifying = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"qualifying", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameData qualifying
    {
      get { return _qualifying; }
      set { _qualifying = value; }
    }

    private GameData _room_free = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"room_free", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameData room_free
    {
      get { return _room_free; }
      set { _room_free = value; }
    }

    private GameData _clone_fight = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"clone_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameData clone_fight
    {
      get { return _clone_fight; }
      set { _clone_fight = value; }
    }

    /// <summary>
    /// Here grade_awards_flag is a list of uints under tag 11, while QualifyingNewerInfo has a
    /// single uint of the same name, so the two are not interchangeable.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _grade_awards_flag = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(11, Name=@"grade_awards_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> grade_awards_flag
    {
      get { return _grade_awards_flag; }
    }

    /// <summary>
    /// Keeps fields from tags this class does not declare, so they survive being read and written
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
