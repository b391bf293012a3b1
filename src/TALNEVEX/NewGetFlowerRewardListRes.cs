/*
 * Protobuf reply carrying one ErrorCode errorCode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NewGetFlowerRewardListRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
