/*
 * Reply with an ErrorCode and a MayhemRankInfo list that is never null, has no setter and is
 * filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryMayhemRankRes
	{
		[ProtoMember(1)]
		public ErrorCode err { get; set; }

		[ProtoMember(2)]
		public List<MayhemRankInfo> ranklist { get; } = new List<MayhemRankInfo>();
	}
}
