/*
 * A protobuf-net request that carries a single unsigned taskid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSpWeekLoginRewardArg
	{
		[ProtoMember(1)]
		public uint taskid { get; set; }
	}
}
