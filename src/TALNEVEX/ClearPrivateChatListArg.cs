/*
 * Protobuf request carrying a single ulong roleid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ClearPrivateChatListArg
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
