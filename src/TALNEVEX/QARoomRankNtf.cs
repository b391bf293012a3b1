/*
 * Carries a RankData list that is created empty and has no setter, in field 1, and an unsigned
 * myscore in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QARoomRankNtf
	{
		[ProtoMember(1)]
		public List<RankData> dataList { get; } = new List<RankData>();

		[ProtoMember(2)]
		public uint myscore { get; set; }
	}
}
