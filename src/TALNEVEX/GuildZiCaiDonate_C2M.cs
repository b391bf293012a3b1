/*
 * An empty protobuf-net client-to-server contract; it encodes as zero bytes.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiDonate_C2M
	{
	}
}
