/*
 * Reply decoded by RpcC2G_GetAncientTimesAward, with error at tag 1 and reward at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AncientTimesRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint reward { get; set; }
	}
}
