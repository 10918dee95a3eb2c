/*
 * Declares protobuf-net message classes for configuration records: quality attributes, skills with
 * their use descriptions, upgrade levels and slots, store goods and refresh costs, base-data
 * purchases and task conditions. Each class pairs private backing fields with public properties,
 * and the ProtoMember tags on those properties determine the wire layout that serializers read and
 * write. Scalar and string members carry DefaultValue attributes, so protobuf-net omits values
 * equal to the default, and an absent tag leaves the field initializer in place. Repeated members
 * are get-only lists that deserialization fills in place. Every class keeps an extension object so
 * that tags it does not declare survive a round trip.
 */
namespace telnorix.proto.config
{
	using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Declares scalar tags 1–4 and 6, a nested message at tag 5 and a repeated list at tag 7. The
    /// contract Name sets the message name protobuf-net uses for this type, so renaming the C#
    /// class alone leaves that name unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="QualityAttrConfig")]
    public class QualityAttrConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _bias;
        private uint _quality;
        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""). A message without tag 3 therefore
        /// reads back as an empty string rather than null, and an empty string is never written.
        /// </summary>
        private string _piece_id = string.Empty;
        private string _piece_num = string.Empty;
        /// <summary>
        /// Starts null, matching DefaultValue(null). While it is null no tag 5 is written; when tag
        /// 5 is read, this field holds the decoded AttrValueConfig.
        /// </summary>
        private AttrValueConfig _attrs;
        private uint _talent;
        /// <summary>
        /// The list is readonly because protobuf-net adds decoded elements to the instance returned
        /// by the getter. The reference never changes, so a caller holding it sees later merges
        /// into this object.
        /// </summary>
        private readonly System.Collections.Generic.List<uint> _skill = new System.Collections.Generic.List<uint>();
        /// <summary>
        /// Holds tags this class does not declare, so data it cannot bind is written back out
        /// unchanged on reserialization. It stays null until GetExtensionObject is asked to create
        /// it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1 is this member's identity on the wire, and changing the number breaks reading of
        /// existing serialized data even if the name stays. TwosComplement writes the uint as a
        /// plain varint: 300 becomes key byte 0x08 followed by 0xAC 0x02, while 0 equals the
        /// default and is skipped entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="bias", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bias
        {
            get { return this._bias; }
            // Stores any uint with no range check. Because 0 is never written, an explicit 0 and
            // an unset value cannot be told apart after a round trip.
            set { this._bias = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint quality
        {
            get { return this._quality; }
            set { this._quality = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="piece_id", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string piece_id
        {
            get { return this._piece_id; }
            // Assigning null is accepted here. protobuf-net does not write null members, so after
            // serializing and reading back, the property holds the initializer's empty string
            // instead of null.
            set { this._piece_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="piece_num", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string piece_num
        {
            get { return this._piece_num; }
            set { this._piece_num = value; }
        }

        /// <summary>
        /// A nested message is written length-prefixed. When deserializing into an object whose
        /// attrs is already set, protobuf-net merges the incoming fields into that existing
        /// instance rather than replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="attrs", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public AttrValueConfig attrs
        {
            get { return this._attrs; }
            // Assigning null drops tag 5 from later output, and with it every nested value.
            set { this._attrs = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="talent", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint talent
        {
            get { return this._talent; }
            set { this._talent = value; }
        }

        /// <summary>
        /// IsPacked is not set, so each uint gets its own tag-7 header: a list of 4 and 9 is
        /// written as two separate entries. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name="skill", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> skill
        {
            // There is no setter, so replacing the contents means Clear followed by Add.
            // Deserializing into an existing instance appends to whatever the list already holds.
            get { return this._skill; }
        }

        /// <summary>
        /// This explicit interface implementation can be reached only through an IExtensible
        /// reference. With createIfMissing true the store is allocated on first use; with false the
        /// current store is returned, which is null if no unknown tags have been seen.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Three-field message that SkillAttrConfig embeds as repeated entries in its use_desc list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillUseDesc")]
    public class SkillUseDesc : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Empty by default, so a description with no action writes only whichever of tags 2 and 3
        /// are nonzero.
        /// </summary>
        private string _action_id = string.Empty;
        private uint _trigger_type;
        private uint _play_key;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The string is written as UTF-8 bytes behind a length prefix. An empty value is omitted,
        /// as DefaultValue("") specifies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="action_id", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string action_id
        {
            get { return this._action_id; }
            set { this._action_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="trigger_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint trigger_type
        {
            get { return this._trigger_type; }
            set { this._trigger_type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="play_key", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint play_key
        {
            get { return this._play_key; }
            set { this._play_key = value; }
        }

        /// <summary>
        /// The field is passed by ref so the helper can store a newly created extension object back
        /// into this instance.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Declares tags 1 through 21 with no gaps: scalars, strings, and repeated message lists at 17
    /// and 18. Text-valued members such as actions, condition and position are kept as raw strings,
    /// and nothing in this class parses them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillAttrConfig")]
    public class SkillAttrConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _id;
        private string _name = string.Empty;
        private string _icon = string.Empty;
        private string _intro = string.Empty;
        private string _cast = string.Empty;
        private string _actions = string.Empty;
        /// <summary>
        /// The uint members type, subtype, actiontype, role, use_area, power and vigour all default
        /// to 0 and are omitted from output while they are 0.
        /// </summary>
        private uint _type;
        private uint _subtype;
        private uint _actiontype;
        private string _sideeffect = string.Empty;
        private string _position = string.Empty;
        private uint _role;
        private uint _use_area;
        private uint _power;
        private uint _vigour;
        private string _condition = string.Empty;
        /// <summary>
        /// Each SkillUseDesc element is written as its own length-prefixed tag-17 entry in list
        /// order, and decoding appends entries in the order they appear.
        /// </summary>
        private readonly System.Collections.Generic.List<SkillUseDesc> _use_desc = new System.Collections.Generic.List<SkillUseDesc>();
        /// <summary>
        /// Repeated DataConstruction messages under tag 18. They follow the same append-on-read
        /// rule as use_desc, but on a separate list.
        /// </summary>
        private readonly System.Collections.Generic.List<DataConstruction> _equip_cond = new System.Collections.Generic.List<DataConstruction>();
        private string _attrange = string.Empty;
        /// <summary>
        /// The backing field can use the plain word, but the public property needs the @ prefix
        /// because switch is a C# keyword.
        /// </summary>
        private string _switch = string.Empty;
        private string _video = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="icon", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return this._icon; }
            set { this._icon = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="intro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string intro
        {
            get { return this._intro; }
            set { this._intro = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="cast", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string cast
        {
            get { return this._cast; }
            set { this._cast = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="actions", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string actions
        {
            get { return this._actions; }
            set { this._actions = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="subtype", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint subtype
        {
            get { return this._subtype; }
            set { this._subtype = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="actiontype", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint actiontype
        {
            get { return this._actiontype; }
            set { this._actiontype = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="sideeffect", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string sideeffect
        {
            get { return this._sideeffect; }
            set { this._sideeffect = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="position", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string position
        {
            get { return this._position; }
            set { this._position = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="role", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role
        {
            get { return this._role; }
            set { this._role = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="use_area", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint use_area
        {
            get { return this._use_area; }
            set { this._use_area = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="power", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint power
        {
            get { return this._power; }
            set { this._power = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="vigour", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint vigour
        {
            get { return this._vigour; }
            set { this._vigour = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="condition", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string condition
        {
            get { return this._condition; }
            set { this._condition = value; }
        }

        /// <summary>
        /// No setter is declared. The ProtoMember attribute sits on a get-only list property, which
        /// protobuf-net fills by calling Add on the returned list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name="use_desc", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SkillUseDesc> use_desc
        {
            get { return this._use_desc; }
        }

        [global::ProtoBuf.ProtoMember(18, Name="equip_cond", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DataConstruction> equip_cond
        {
            get { return this._equip_cond; }
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired=false, Name="attrange", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string attrange
        {
            get { return this._attrange; }
            set { this._attrange = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired=false, Name="switch", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string @switch
        {
            get { return this._switch; }
            set { this._switch = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired=false, Name="video", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string video
        {
            get { return this._video; }
            set { this._video = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Any tag above 21 read from input is kept in this object's extension store and
            // written out again on reserialization.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Shares tags 1–4, with identical names and formats, with SkillLevelConfig, so bytes written
    /// from one read correctly into the other for those four members. SkillLevelConfig's extra tags
    /// 5–7 would land in this class's extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillUpConfig")]
    public class SkillUpConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _id;
        private uint _level;
        /// <summary>
        /// consume here is a single string. In SkillSlotConfig the same name is a repeated message
        /// list, so the name does not imply the same wire type across these classes.
        /// </summary>
        private string _consume = string.Empty;
        private string _addn_attr = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="consume", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string consume
        {
            get { return this._consume; }
            set { this._consume = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="addn_attr", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string addn_attr
        {
            get { return this._addn_attr; }
            set { this._addn_attr = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Called by protobuf-net to find or create the store for tags it does not recognize.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Declares tags 1, 2, 3 and 5. No member uses tag 4, so an incoming tag 4 is kept in extension
    /// data rather than bound to a property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillSlotConfig")]
    public class SkillSlotConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _id;
        /// <summary>
        /// The default of 0 means a slot with need_level 0 writes no tag 2 at all.
        /// </summary>
        private uint _need_level;
        private uint _type;
        /// <summary>
        /// Repeated DataConstruction entries under tag 5, each written length-prefixed. On read
        /// they are appended to this readonly list.
        /// </summary>
        private readonly System.Collections.Generic.List<DataConstruction> _consume = new System.Collections.Generic.List<DataConstruction>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="need_level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_level
        {
            get { return this._need_level; }
            set { this._need_level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [global::ProtoBuf.ProtoMember(5, Name="consume", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DataConstruction> consume
        {
            get { return this._consume; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Unbound data such as a tag 4 ends up in the store returned here.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Extends the four SkillUpConfig tags with stama, weight and special_parameter at tags 5–7.
    /// Because of that shared layout, a SkillUpConfig payload reads into this class with the extra
    /// members left at their defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillLevelConfig")]
    public class SkillLevelConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _id;
        private uint _level;
        private string _consume = string.Empty;
        private string _addn_attr = string.Empty;
        /// <summary>
        /// The field is spelled stama, and the wire Name uses the same spelling; renaming the wire
        /// name would stop existing data from binding here.
        /// </summary>
        private uint _stama;
        private uint _weight;
        /// <summary>
        /// Kept as raw text. Nothing in this class interprets its contents.
        /// </summary>
        private string _special_parameter = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="consume", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string consume
        {
            get { return this._consume; }
            set { this._consume = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="addn_attr", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string addn_attr
        {
            get { return this._addn_attr; }
            set { this._addn_attr = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="stama", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stama
        {
            get { return this._stama; }
            set { this._stama = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="weight", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight
        {
            get { return this._weight; }
            set { this._weight = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="special_parameter", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string special_parameter
        {
            get { return this._special_parameter; }
            set { this._special_parameter = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazy store as the other classes. It is only populated when input contains tags
            // beyond 1–7.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One store item row: level bounds, pricing, quantity range, purchase limits and date strings
    /// across tags 1–16. The class stores each value independently and does not enforce relations
    /// between them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StoreGoodsConfig")]
    public class StoreGoodsConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _store_id;
        /// <summary>
        /// apply_min_level and apply_max_level are separate fields. No check here keeps min at or
        /// below max, and either can be 0, which is also what an absent tag reads as.
        /// </summary>
        private uint _apply_min_level;
        private uint _apply_max_level;
        private uint _weight;
        private uint _goods_id;
        private uint _odds;
        /// <summary>
        /// num_min and num_max are likewise independent, with no ordering enforced by this class.
        /// </summary>
        private uint _num_min;
        private uint _num_max;
        private uint _consume_type;
        private uint _price;
        private uint _is_sell;
        /// <summary>
        /// Dates are held as strings, and nothing here parses or validates their format. An empty
        /// string is both the default and what a missing tag 12 yields.
        /// </summary>
        private string _limit_date = string.Empty;
        /// <summary>
        /// This is the only double in the document. Its default is 0.0, so a zero discount is never
        /// written and an absent tag 13 reads back as 0.
        /// </summary>
        private double _discount;
        /// <summary>
        /// daily_limit and forever_limit default to 0. Like every uint here, 0 is omitted on the
        /// wire and cannot be told apart from unset.
        /// </summary>
        private uint _daily_limit;
        private uint _forever_limit;
        private string _start_date = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="store_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint store_id
        {
            get { return this._store_id; }
            set { this._store_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="apply_min_level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint apply_min_level
        {
            get { return this._apply_min_level; }
            set { this._apply_min_level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="apply_max_level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint apply_max_level
        {
            get { return this._apply_max_level; }
            set { this._apply_max_level = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="weight", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight
        {
            get { return this._weight; }
            set { this._weight = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="goods_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get { return this._goods_id; }
            set { this._goods_id = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="odds", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint odds
        {
            get { return this._odds; }
            set { this._odds = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="num_min", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_min
        {
            get { return this._num_min; }
            set { this._num_min = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="num_max", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_max
        {
            get { return this._num_max; }
            set { this._num_max = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="consume_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume_type
        {
            get { return this._consume_type; }
            set { this._consume_type = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="price", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price
        {
            get { return this._price; }
            set { this._price = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="is_sell", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_sell
        {
            get { return this._is_sell; }
            set { this._is_sell = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="limit_date", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string limit_date
        {
            get { return this._limit_date; }
            set { this._limit_date = value; }
        }

        /// <summary>
        /// The DefaultValue uses default(double), which is 0.0, so the omit-when-default rule
        /// compares against zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="discount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(double))]
        public double discount
        {
            get { return this._discount; }
            set { this._discount = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="daily_limit", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint daily_limit
        {
            get { return this._daily_limit; }
            set { this._daily_limit = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="forever_limit", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint forever_limit
        {
            get { return this._forever_limit; }
            set { this._forever_limit = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="start_date", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string start_date
        {
            get { return this._start_date; }
            set { this._start_date = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The store is created only when input contains tags beyond 1–16, or when a caller
            // asks with createIfMissing true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Four uint tags and nothing else. An instance with every field at 0 and no extension data
    /// serializes to zero bytes, and an empty payload reads back as that same all-zero instance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StoreRefreshConsumeConfig")]
    public class StoreRefreshConsumeConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _store_id;
        private uint _times;
        private uint _consume_type;
        /// <summary>
        /// Here consume is a single uint, unlike the string in the skill classes and the list in
        /// SkillSlotConfig.
        /// </summary>
        private uint _consume;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="store_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint store_id
        {
            get { return this._store_id; }
            set { this._store_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="times", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint times
        {
            get { return this._times; }
            set { this._times = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="consume_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume_type
        {
            get { return this._consume_type; }
            set { this._consume_type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="consume", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint consume
        {
            get { return this._consume; }
            set { this._consume = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Five uint tags. times 2 with every other field 0 writes just the two bytes 0x08 0x02.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BaseDataBuyConfig")]
    public class BaseDataBuyConfig : global::ProtoBuf.IExtensible
    {
        
        private uint _times;
        private uint _diamond_need;
        private uint _value_get;
        /// <summary>
        /// level_min and level_max are stored independently, with no ordering check in this class.
        /// </summary>
        private uint _level_min;
        private uint _level_max;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="times", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint times
        {
            get { return this._times; }
            set { this._times = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="diamond_need", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint diamond_need
        {
            get { return this._diamond_need; }
            set { this._diamond_need = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="value_get", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value_get
        {
            get { return this._value_get; }
            set { this._value_get = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="level_min", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level_min
        {
            get { return this._level_min; }
            set { this._level_min = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="level_max", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level_max
        {
            get { return this._level_max; }
            set { this._level_max = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Holds a pair of uints. condition_id 3 with condition_value 0 writes only bytes 0x08 0x03,
    /// and decoding restores condition_value as 0 from the default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskConditionInfo")]
    public class TaskConditionInfo : global::ProtoBuf.IExtensible
    {
        
        private uint _condition_id;
        private uint _condition_value;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="condition_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint condition_id
        {
            get { return this._condition_id; }
            set { this._condition_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="condition_value", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint condition_value
        {
            get { return this._condition_value; }
            set { this._condition_value = value; }
        }

        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // As in the other classes, the store is created lazily, so it remains null for
            // messages that contain only tags 1 and 2.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
