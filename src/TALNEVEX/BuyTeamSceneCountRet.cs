/*
 * Protobuf reply with an ErrorCode errcode and a signed int count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuyTeamSceneCountRet
	{
		[ProtoMember(1)]
		public ErrorCode errcode { get; set; }

		[ProtoMember(2)]
		public int count { get; set; }
	}
}
