/*
 * An empty protobuf-net server-to-client contract, so it encodes as zero bytes.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatChangeNameS2C
	{
	}
}
