/*
 * A protobuf-net request that carries one GuildFishBuffType value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFishBuffArg
	{
		[ProtoMember(1)]
		public GuildFishBuffType bufftype { get; set; }
	}
}
