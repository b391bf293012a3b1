/*
 * Protobuf request with a raw uint reason, unlike the enum used by FetchGuildListArg.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FetchDragonGuildListArg
	{
		[ProtoMember(1)]
		public uint reason { get; set; }
	}
}
