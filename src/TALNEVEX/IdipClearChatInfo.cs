/*
 * Protobuf message holding one ulong roleid in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class IdipClearChatInfo
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
