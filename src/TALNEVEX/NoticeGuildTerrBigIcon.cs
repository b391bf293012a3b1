/*
 * Protobuf message carrying one bool isnow in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildTerrBigIcon
	{
		[ProtoMember(1)]
		public bool isnow { get; set; }
	}
}
