/*
 * Protobuf notice wrapping one nested ChatInfo message at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChatNotify
	{
		[ProtoMember(1)]
		public ChatInfo chatinfo { get; set; }
	}
}
