using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ClientQueryRankListArg
	{
		[ProtoMember(1)]
		public uint RankType { get; set; }

		[ProtoMember(2)]
		public uint TimeStamp { get; set; }

		[ProtoMember(3)]
		public uint sendPunishData { get; set; }

		[ProtoMember(4)]
		public uint profession { get; set; }

		[ProtoMember(5)]
		public bool onlySelfData { get; set; }
	}
}
