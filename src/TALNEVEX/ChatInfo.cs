/*
 * Protobuf chat header carrying a channel number, a language type and a role id.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChatInfo
	{
		[ProtoMember(1)]
		public uint channel { get; set; }

		[ProtoMember(2)]
		public uint langType { get; set; }

		[ProtoMember(3)]
		public ulong roleid { get; set; }
	}
}
