/*
 * Request pairing a ulong uid with an unsigned count, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SellItemArg
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint count { get; set; }
	}
}
