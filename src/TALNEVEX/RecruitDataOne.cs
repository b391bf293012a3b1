/*
 * Protobuf-net record of a ulong roleid, a rolename string and unsigned level, profession and
 * lastlogout values, in fields 1 to 5.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecruitDataOne
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public string rolename { get; set; }

		[ProtoMember(3)]
		public uint level { get; set; }

		[ProtoMember(4)]
		public uint profession { get; set; }

		[ProtoMember(5)]
		public uint lastlogout { get; set; }
	}
}
