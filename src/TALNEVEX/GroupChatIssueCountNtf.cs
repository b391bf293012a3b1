/*
 * A protobuf-net notification that carries one unsigned count at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatIssueCountNtf
	{
		[ProtoMember(1)]
		public uint count { get; set; }
	}
}
