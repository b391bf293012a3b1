/*
 * Message carrying a single isdead flag in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomGuildBossData
	{
		[ProtoMember(1)]
		public bool isdead { get; set; }
	}
}
