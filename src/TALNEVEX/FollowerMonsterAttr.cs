/*
 * Protobuf id and value pair of unsigned integers, reused by several follower messages.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerMonsterAttr
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public uint value { get; set; }
	}
}
