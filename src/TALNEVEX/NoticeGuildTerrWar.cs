/*
 * Protobuf message holding a single bool isbegin in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildTerrWar
	{
		[ProtoMember(1)]
		public bool isbegin { get; set; }
	}
}
