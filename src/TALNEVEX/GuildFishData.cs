/*
 * A protobuf-net record that holds a single ulong Id at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFishData
	{
		[ProtoMember(1)]
		public ulong Id { get; set; }
	}
}
