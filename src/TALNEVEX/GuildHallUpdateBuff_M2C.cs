/*
 * A protobuf-net response that carries an ErrorCode ec and a GuildHallBuffData that may be null.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHallUpdateBuff_M2C
	{
		[ProtoMember(1)]
		public ErrorCode ec { get; set; }

		[ProtoMember(2)]
		public GuildHallBuffData buffdata { get; set; }
	}
}
