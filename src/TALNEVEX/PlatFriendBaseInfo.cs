/*
 * Protobuf-net message of five string fields numbered 1 to 5; any string left unassigned stays
 * null and is not written.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PlatFriendBaseInfo
	{
		[ProtoMember(1)]
		public string openid { get; set; }

		[ProtoMember(2)]
		public string nickname { get; set; }

		[ProtoMember(3)]
		public string bigpic { get; set; }

		[ProtoMember(4)]
		public string midpic { get; set; }

		[ProtoMember(5)]
		public string smallpic { get; set; }
	}
}
