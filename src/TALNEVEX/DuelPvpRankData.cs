/*
 * Protobuf pair of an unsigned divisionid and an unsigned point at tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DuelPvpRankData
	{
		[ProtoMember(1)]
		public uint divisionid { get; set; }

		[ProtoMember(2)]
		public uint point { get; set; }
	}
}
