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
	}
}
