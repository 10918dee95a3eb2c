/*
 * Lists the corps actions as a protobuf-net enum, so each action travels as its integer value, not
 * its name.
 */
namespace telnorix.proto.msg
{
		
		/// <summary>
		/// The contract name matches the C# type name, so schemas generated from this type use the
		/// same enum name.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"CorpsActionType")]
    public enum CorpsActionType
    {
            
            /// <summary>
            /// Value sets the number written to the wire; the C# constant repeats it, so casting
            /// between int and the enum gives the same number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_KICK", Value=1)]
            CAT_KICK = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_ASSIGN", Value=2)]
            CAT_ASSIGN = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_TASK_AWARD", Value=3)]
            CAT_TASK_AWARD = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_AGREE_APPLY", Value=4)]
            CAT_AGREE_APPLY = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_REFUSE_APPLY", Value=5)]
            CAT_REFUSE_APPLY = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_SIGN", Value=6)]
            CAT_SIGN = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_LEAVE", Value=7)]
            CAT_LEAVE = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_SET_LEVEL", Value=8)]
            CAT_SET_LEVEL = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_SET_GRADE", Value=9)]
            CAT_SET_GRADE = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_EDIT_NOTICE", Value=10)]
            CAT_EDIT_NOTICE = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_SET_APPLY", Value=11)]
            CAT_SET_APPLY = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_SET_JUDGE", Value=12)]
            CAT_SET_JUDGE = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_CHANGE_ICON", Value=13)]
            CAT_CHANGE_ICON = 13,
            
            /// <summary>
            /// Values run from 1 through 14 with no gaps and no zero member, so
            /// default(CorpsActionType) holds 0, which matches no named action.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CAT_CHECK_DISSOLVE", Value=14)]
            CAT_CHECK_DISSOLVE = 14
    }
	
}
