/*
 * Holds thirteen unsigned counters for a match summary as a protobuf-net message, with tags 1
 * through 13 and no gaps. Every field defaults to zero, and a zero is not written, so a message
 * with all counters at zero serializes to no bytes at all. The class checks nothing: the values,
 * and any link between them, are left to whoever fills it.
 */
namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScreamScoreInfo")]
  public class ScreamScoreInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The tag numbers, not the property names, identify fields on the wire. Renumbering a field
    /// makes a peer that uses the current numbering read its value into a different property, or
    /// drop it.
    /// </summary>
    private uint _mvp = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mvp
    {
      get { return _mvp; }
      set { _mvp = value; }
    }

    private uint _score_king = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score_king", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score_king
    {
      get { return _score_king; }
      set { _score_king = value; }
    }

    private uint _block_king = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"block_king", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint block_king
    {
      get { return _block_king; }
      set { _block_king = value; }
    }

    private uint _steal_king = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"steal_king", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint steal_king
    {
      get { return _steal_king; }
      set { _steal_king = value; }
    }

    private uint _assist_king = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"assist_king", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint assist_king
    {
      get { return _assist_king; }
      set { _assist_king = value; }
    }

    private uint _rebound_king = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rebound_king", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rebound_king
    {
      get { return _rebound_king; }
      set { _rebound_king = value; }
    }

    /// <summary>
    /// two_win at tag 7 with the value 5 is written as the key byte 0x38 followed by 0x05.
    /// </summary>
    private uint _two_win = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"two_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint two_win
    {
      get { return _two_win; }
      set { _two_win = value; }
    }

    private uint _three_win = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"three_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint three_win
    {
      get { return _three_win; }
      set { _three_win = value; }
    }

    private uint _four_win = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"four_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint four_win
    {
      get { return _four_win; }
      set { _four_win = value; }
    }

    /// <summary>
    /// Tag 10 gives the key byte 0x50. A value up to 127 takes one byte, and the largest uint,
    /// 4294967295, takes five.
    /// </summary>
    private uint _five_win_up = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"five_win_up", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint five_win_up
    {
      get { return _five_win_up; }
      set { _five_win_up = value; }
    }

    private uint _two_grade = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"two_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint two_grade
    {
      get { return _two_grade; }
      set { _two_grade = value; }
    }

    /// <summary>
    /// Nothing here makes three_grade_up and two_grade exclusive; both can be set in one message.
    /// </summary>
    private uint _three_grade_up = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"three_grade_up", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint three_grade_up
    {
      get { return _three_grade_up; }
      set { _three_grade_up = value; }
    }

    /// <summary>
    /// Tag 13, with key byte 0x68, is the highest tag here. A new field needs an unused tag, and
    /// tags from 16 on take a two-byte key.
    /// </summary>
    private uint _not_passive = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"not_passive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint not_passive
    {
      get { return _not_passive; }
      set { _not_passive = value; }
    }

    /// <summary>
    /// Holds any tag this class does not declare, such as one above 13, so it survives a read and
    /// write through this class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
