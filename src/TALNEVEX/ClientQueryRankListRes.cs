/*
 * Protobuf rank reply holding an error code, a rank type, a RankList and a single RankData in
 * RoleRankData.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ClientQueryRankListRes
	{
		[ProtoMember(1)]
		public ErrorCode ErrorCode { get; set; }

		[ProtoMember(2)]
		public uint RankType { get; set; }

		[ProtoMember(3)]
		public RankList RankList { get; set; }

		[ProtoMember(4)]
		public RankData RoleRankData { get; set; }
	}
}
