/*
 * Protobuf reply with an ErrorCode and a never-null repeated list of GuildCampPartyReqInfo
 * entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetGuildCampPartyExchangeInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public List<GuildCampPartyReqInfo> infos { get; } = new List<GuildCampPartyReqInfo>();
	}
}
