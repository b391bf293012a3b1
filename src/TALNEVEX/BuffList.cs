/*
 * Protobuf message that pairs a role id and a caster id with a getter-only buff list, which
 * deserialization fills by appending.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuffList
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public List<ClientOnlyBuffInfo> buffs { get; } = new List<ClientOnlyBuffInfo>();

		[ProtoMember(3)]
		public ulong casterid { get; set; }
	}
}
