/*
 * An empty protobuf-net client-to-server contract that carries nothing.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHallUpdateBuff_C2M
	{
	}
}
