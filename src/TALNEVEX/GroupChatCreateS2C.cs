/*
 * A protobuf-net response that carries an ErrorCode and a ulong groupchatID.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatCreateS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public ulong groupchatID { get; set; }
	}
}
