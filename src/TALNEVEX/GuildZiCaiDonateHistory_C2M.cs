/*
 * An empty protobuf-net client-to-server contract with nothing to populate.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiDonateHistory_C2M
	{
	}
}
