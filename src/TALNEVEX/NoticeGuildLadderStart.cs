/*
 * Protobuf message with a single bool isstart in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildLadderStart
	{
		[ProtoMember(1)]
		public bool isstart { get; set; }
	}
}
