/*
 * An empty protobuf-net response contract that decodes from an empty payload.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiGetList_M2C
	{
	}
}
