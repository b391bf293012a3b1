/*
 * Protobuf reply whose only field is an ErrorCode named errorCode, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipInjectPsychicRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
