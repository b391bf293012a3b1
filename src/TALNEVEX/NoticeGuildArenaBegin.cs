/*
 * Protobuf message holding one bool isstart, which defaults to false.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildArenaBegin
	{
		[ProtoMember(1)]
		public bool isstart { get; set; }
	}
}
