/*
 * An empty protobuf-net client-to-server contract with no data.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatManagerC2S
	{
	}
}
