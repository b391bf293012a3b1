/*
 * Message with a CommentType in field 1 and an unsigned spriteid in field 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PushPraise
	{
		[ProtoMember(1)]
		public CommentType type { get; set; }

		[ProtoMember(2)]
		public uint spriteid { get; set; }
	}
}
