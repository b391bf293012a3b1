/*
 * Request carrying unsigned bossid and sceneid as protobuf-net fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryWorldBossStateReq
	{
		[ProtoMember(1)]
		public uint bossid { get; set; }

		[ProtoMember(2)]
		public uint sceneid { get; set; }
	}
}
