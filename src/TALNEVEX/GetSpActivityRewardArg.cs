/*
 * A protobuf-net request that carries two unsigned ids, actid and taskid, at tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSpActivityRewardArg
	{
		[ProtoMember(1)]
		public uint actid { get; set; }

		[ProtoMember(2)]
		public uint taskid { get; set; }
	}
}
