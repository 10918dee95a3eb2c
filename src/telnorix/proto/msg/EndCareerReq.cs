/*
 * Groups a main_role_side value, home and away scores, a repeated RoleMatchData list and three
 * opposite_score counters into one protobuf message under field numbers 1 to 7. Every scalar is an
 * optional unsigned varint, so zeros are omitted and read back as zero. The role_data list is
 * filled by appending, and fields with unknown numbers land in the extension store.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndCareerReq")]
  public class EndCareerReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain uint with nothing here limiting it to particular side codes, so any value from 0 to
    /// 4294967295 round-trips.
    /// </summary>
    private uint _main_role_side = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"main_role_side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint main_role_side
    {
      get { return _main_role_side; }
      set { _main_role_side = value; }
    }

    /// <summary>
    /// Home and away scores sit at fields 2 and 3. A score of 0 is not written, so a 0 to 0 result
    /// adds no bytes for either field.
    /// </summary>
    private uint _score_home = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score_home", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_home
    {
      get { return _score_home; }
      set { _score_home = value; }
    }

    private uint _score_away = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score_away", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_away
    {
      get { return _score_away; }
      set { _score_away = value; }
    }

    /// <summary>
    /// Each RoleMatchData is written as its own length-prefixed entry under tag 4, in list order.
    /// Because the list has no setter, callers fill it through Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoleMatchData> _role_data = new global::System.Collections.Generic.List<RoleMatchData>();
    [global::ProtoBuf.ProtoMember(4, Name=@"role_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleMatchData> role_data
    {
      get { return _role_data; }
    }

    /// <summary>
    /// The three opposite_score fields, numbers 5 to 7, are independent counters; nothing here
    /// checks that they add up to either score.
    /// </summary>
    private uint _opposite_score_near = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opposite_score_near", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint opposite_score_near
    {
      get { return _opposite_score_near; }
      set { _opposite_score_near = value; }
    }

    private uint _opposite_score_middle = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"opposite_score_middle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint opposite_score_middle
    {
      get { return _opposite_score_middle; }
      set { _opposite_score_middle = value; }
    }

    private uint _opposite_score_shoot_far = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"opposite_score_shoot_far", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint opposite_score_shoot_far
    {
      get { return _opposite_score_shoot_far; }
      set { _opposite_score_shoot_far = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
