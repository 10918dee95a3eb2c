/*
 * Holds one fashion shop entry as a protobuf-net message named FashionShopConfig. Tags 1 to 16 map
 * to typed properties so the library can read and write the entry in protocol buffer format. Each
 * property only wraps its backing field. The ProtoMember attributes, not the property order or
 * names, decide the wire layout. Tags that arrive but are not declared here are kept in the
 * extension object, so a read followed by a write carries them back out. Nothing in the class
 * checks or converts values, so cost and time data stay as raw strings for callers to parse.
 */
namespace telnorix.proto.config
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FashionShopConfig")]
  public class FashionShopConfig : global::ProtoBuf.IExtensible
  {
    
    private uint _store_id;
    private uint _id;
    /// <summary>
    /// String fields start as "", so the getter returns "" rather than null until something assigns
    /// a value, including when a read message leaves the tag out.
    /// </summary>
    private string _time_dur = "";
    private string _cost_type = "";
    private string _cost_num = "";
    private string _is_discount = "";
    private string _discount_cost = "";
    /// <summary>
    /// The uint fields start at zero, which matches their DefaultValue, so zero is also what a
    /// reader sees when the message omits the tag.
    /// </summary>
    private uint _is_new;
    private uint _sort_value;
    private string _renew_time_dur = "";
    private string _renew_cost_type = "";
    private string _renew_cost_num = "";
    private uint _vip;
    private string _limit_date = "";
    private string _start_time = "";
    private uint _open_appraisal;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Tag 1 with TwosComplement is a plain varint: store_id 300 goes out as key byte 0x08, then
    /// 0xAC 0x02. A value of 0 equals the DefaultValue and is not written at all, so a reader
    /// cannot tell an explicit zero from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="store_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint store_id
    {
      get { return _store_id; }
      set { _store_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Default string format is length-delimited UTF-8, and "" matches the DefaultValue, so an
    /// empty time_dur is skipped on write; the text itself is never parsed here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time_dur", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string time_dur
    {
      get { return _time_dur; }
      set { _time_dur = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="cost_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cost_type
    {
      get { return _cost_type; }
      set { _cost_type = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="cost_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cost_num
    {
      get { return _cost_num; }
      set { _cost_num = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="is_discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string is_discount
    {
      get { return _is_discount; }
      set { _is_discount = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="discount_cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string discount_cost
    {
      get { return _discount_cost; }
      set { _discount_cost = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="is_new", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_new
    {
      get { return _is_new; }
      set { _is_new = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="sort_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sort_value
    {
      get { return _sort_value; }
      set { _sort_value = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="renew_time_dur", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string renew_time_dur
    {
      get { return _renew_time_dur; }
      set { _renew_time_dur = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="renew_cost_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string renew_cost_type
    {
      get { return _renew_cost_type; }
      set { _renew_cost_type = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="renew_cost_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string renew_cost_num
    {
      get { return _renew_cost_num; }
      set { _renew_cost_num = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="limit_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string limit_date
    {
      get { return _limit_date; }
      set { _limit_date = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    /// <summary>
    /// Tag 16 is past the one-byte key range: the key is 16 &lt;&lt; 3 | 0 = 128, which needs two
    /// varint bytes (0x80 0x01), unlike tags 1 to 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="open_appraisal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint open_appraisal
    {
      get { return _open_appraisal; }
      set { _open_appraisal = value; }
    }
    /// <summary>
    /// protobuf-net calls this explicit interface method to reach the store of unrecognised fields.
    /// The shared helper creates the object in extensionObject only when createIfMissing is true;
    /// otherwise it returns whatever is there, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
