/*
 * Protobuf message with one hasLeftSend flag in field 1, false by default.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SendGuildBonusNtfData
	{
		[ProtoMember(1)]
		public bool hasLeftSend { get; set; }
	}
}
