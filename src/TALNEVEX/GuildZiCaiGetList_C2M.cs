/*
 * An empty protobuf-net client-to-server contract that carries no data.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiGetList_C2M
	{
	}
}
