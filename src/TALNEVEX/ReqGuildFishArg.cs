/*
 * Request carrying one GuildFishOperation value in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReqGuildFishArg
	{
		[ProtoMember(1)]
		public GuildFishOperation operation { get; set; }
	}
}
