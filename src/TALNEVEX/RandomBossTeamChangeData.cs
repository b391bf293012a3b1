/*
 * Protobuf-net message with an unsigned sceneid, a ulong roleid, an unsigned opertype code and a
 * name string, fields 1 to 4.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomBossTeamChangeData
	{
		[ProtoMember(1)]
		public uint sceneid { get; set; }

		[ProtoMember(2)]
		public ulong roleid { get; set; }

		[ProtoMember(3)]
		public uint opertype { get; set; }

		[ProtoMember(4)]
		public string name { get; set; }
	}
}
