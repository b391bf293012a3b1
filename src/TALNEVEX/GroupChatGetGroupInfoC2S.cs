/*
 * An empty protobuf-net client-to-server contract with no members.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatGetGroupInfoC2S
	{
	}
}
