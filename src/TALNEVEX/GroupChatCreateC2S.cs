/*
 * An empty protobuf-net client-to-server contract that serializes to nothing.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatCreateC2S
	{
	}
}
