/*
 * An empty protobuf-net server-to-client contract with no data.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatClearS2C
	{
	}
}
