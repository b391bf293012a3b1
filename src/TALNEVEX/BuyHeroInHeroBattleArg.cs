/*
 * Protobuf request carrying one unsigned heroid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuyHeroInHeroBattleArg
	{
		[ProtoMember(1)]
		public uint heroid { get; set; }
	}
}
