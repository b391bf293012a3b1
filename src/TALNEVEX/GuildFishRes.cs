/*
 * A protobuf-net response that carries an ErrorCode result and a GuildBuffData, which stays null
 * unless set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFishRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public GuildBuffData buff { get; set; }
	}
}
