/*
 * Protobuf ranking row of a ulong roleid, a uint point, string name and svrname, and uint pro and
 * killcount, tagged 1 to 6 in that order.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MayhemRankInfo
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint point { get; set; }

		[ProtoMember(3)]
		public string name { get; set; }

		[ProtoMember(4)]
		public string svrname { get; set; }

		[ProtoMember(5)]
		public uint pro { get; set; }

		[ProtoMember(6)]
		public uint killcount { get; set; }
	}
}
