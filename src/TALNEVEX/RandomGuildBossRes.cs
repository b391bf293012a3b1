/*
 * Reply pairing an ErrorCode with an unsigned lefttime value, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomGuildBossRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint lefttime { get; set; }
	}
}
