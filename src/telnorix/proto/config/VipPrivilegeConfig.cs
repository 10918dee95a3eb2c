/*
 * Stores one VIP level entry as a protobuf-net message with nine optional fields: eight uint
 * varints and the string unlock. Tag numbers do not follow declaration order; unlock is declared
 * third but carries tag 9. protobuf-net matches fields by tag, not position, so moving the
 * property in the source is harmless. Changing its number would leave previously written unlock
 * values unread, kept only in the extension store.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="VipPrivilegeConfig")]
  public class VipPrivilegeConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _level;
    private uint _consume;
    private string _unlock = "";
    /// <summary>
    /// weeklyAward and levelupAward use camelCase in both the property and the ProtoMember Name,
    /// unlike the snake_case names around them.
    /// </summary>
    private uint _weeklyAward;
    private uint _levelupAward;
    private uint _gift;
    /// <summary>
    /// ori_gift_price and gift_price are separate uints; nothing here requires one to be below the
    /// other or derives one from the other.
    /// </summary>
    private uint _ori_gift_price;
    private uint _gift_price;
    private uint _append_sign;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint consume
    {
      get { return _consume; }
      set { _consume = value; }
    }
    /// <summary>
    /// Tag 9 is the highest here yet still a one-byte key: 9 &lt;&lt; 3 | 2 = 74.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unlock
    {
      get { return _unlock; }
      set { _unlock = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="weeklyAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint weeklyAward
    {
      get { return _weeklyAward; }
      set { _weeklyAward = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="levelupAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint levelupAward
    {
      get { return _levelupAward; }
      set { _levelupAward = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift
    {
      get { return _gift; }
      set { _gift = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ori_gift_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ori_gift_price
    {
      get { return _ori_gift_price; }
      set { _ori_gift_price = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="gift_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_price
    {
      get { return _gift_price; }
      set { _gift_price = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="append_sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint append_sign
    {
      get { return _append_sign; }
      set { _append_sign = value; }
    }
    /// <summary>
    /// Returns the holder protobuf-net uses for tags other than 1 to 9, creating it only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
