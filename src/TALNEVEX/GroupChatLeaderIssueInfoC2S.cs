/*
 * An empty protobuf-net client-to-server contract with no fields to set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderIssueInfoC2S
	{
	}
}
