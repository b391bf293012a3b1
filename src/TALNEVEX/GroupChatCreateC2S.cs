using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatCreateC2S
	{
		[ProtoMember(1)]
		public string groupchatName { get; set; }
	}
}
