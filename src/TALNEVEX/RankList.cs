/*
 * Wraps a RankData list that is never null and has no setter, as repeated field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RankList
	{
		[ProtoMember(1)]
		public List<RankData> RankData { get; } = new List<RankData>();
	}
}
