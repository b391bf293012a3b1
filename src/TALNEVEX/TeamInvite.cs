using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamInvite
	{
		[ProtoMember(1)]
		public uint inviteID { get; set; }

		[ProtoMember(2)]
		public ulong invfromroleid { get; set; }

		[ProtoMember(3)]
		public string invfromrolename { get; set; }

		[ProtoMember(4)]
		public ulong invguildid { get; set; }

		[ProtoMember(5)]
		public ulong invdragonguildid { get; set; }

		[ProtoMember(6)]
		public uint invTime { get; set; }

		[ProtoMember(7)]
		public uint profession { get; set; }
	}
}
