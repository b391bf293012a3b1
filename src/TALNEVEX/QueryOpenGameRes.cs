/*
 * Reply pairing an ErrorCode with an unsigned timeLeft value, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryOpenGameRes
	{
		[ProtoMember(1)]
		public ErrorCode errcode { get; set; }

		[ProtoMember(2)]
		public uint timeLeft { get; set; }
	}
}
