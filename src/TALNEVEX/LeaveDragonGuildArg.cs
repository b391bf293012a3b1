/*
 * Protobuf request holding a single ulong roleid in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LeaveDragonGuildArg
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
