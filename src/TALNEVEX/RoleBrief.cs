/*
 * Compact record of an unsigned level, a ulong roleid, a name string and an unsigned profession,
 * in fields 1 to 4.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RoleBrief
	{
		[ProtoMember(1)]
		public uint level { get; set; }

		[ProtoMember(2)]
		public ulong roleid { get; set; }

		[ProtoMember(3)]
		public string name { get; set; }

		[ProtoMember(4)]
		public uint profession { get; set; }
	}
}
