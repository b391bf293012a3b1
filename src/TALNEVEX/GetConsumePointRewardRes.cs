/*
 * Protobuf reply whose only field is an ErrorCode named error, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetConsumePointRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
