/*
 * Protobuf request with a ulong roleid and a signed int position.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeGuildPositionArg
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public int position { get; set; }
	}
}
