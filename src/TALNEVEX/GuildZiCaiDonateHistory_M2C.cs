/*
 * A protobuf-net response that carries an ErrorCode ec and a get-only datalist of
 * GuildZiCaiDonateHistoryData that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiDonateHistory_M2C
	{
		[ProtoMember(1)]
		public ErrorCode ec { get; set; }

		[ProtoMember(2)]
		public List<GuildZiCaiDonateHistoryData> datalist { get; } = new List<GuildZiCaiDonateHistoryData>();
	}
}
