/*
 * Protobuf message with one uint num in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildTerrall
	{
		[ProtoMember(1)]
		public uint num { get; set; }
	}
}
