/*
 * Request pairing an unsigned operate_type with a ulong lauch_role_id, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReplyPartyExchangeItemOptArg
	{
		[ProtoMember(1)]
		public uint operate_type { get; set; }

		[ProtoMember(2)]
		public ulong lauch_role_id { get; set; }
	}
}
