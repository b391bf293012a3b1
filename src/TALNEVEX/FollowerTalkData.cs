/*
 * Protobuf record pairing a talkid with a talk_index, both unsigned.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerTalkData
	{
		[ProtoMember(1)]
		public uint talkid { get; set; }

		[ProtoMember(2)]
		public uint talk_index { get; set; }
	}
}
