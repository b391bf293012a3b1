/*
 * Request with a RandomBossReqType in field 1, an isguildboss flag, an unsigned sceneid and five
 * ulong ids (invited_roleid, invite_roleid, kick_roleid, apply_teamid, newleaderid) in fields 4 to
 * 8; each id reads 0 until set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomBossRequestArg
	{
		[ProtoMember(1)]
		public RandomBossReqType request { get; set; }

		[ProtoMember(2)]
		public bool isguildboss { get; set; }

		[ProtoMember(3)]
		public uint sceneid { get; set; }

		[ProtoMember(4)]
		public ulong invited_roleid { get; set; }

		[ProtoMember(5)]
		public ulong invite_roleid { get; set; }

		[ProtoMember(6)]
		public ulong kick_roleid { get; set; }

		[ProtoMember(7)]
		public ulong apply_teamid { get; set; }

		[ProtoMember(8)]
		public ulong newleaderid { get; set; }
	}
}
