/*
 * A protobuf-net response that carries an ErrorCode, two signed camp ids and a list of
 * GuildCampRankInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCampInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public int curCampID { get; set; }

		[ProtoMember(3)]
		public int nextCampID { get; set; }

		/// <summary>
		/// The list starts empty but has a public setter, so it can be replaced or set to null.
		/// </summary>
		[ProtoMember(4)]
		public List<GuildCampRankInfo> rankInfos { get; set; } = new List<GuildCampRankInfo>();
	}
}
