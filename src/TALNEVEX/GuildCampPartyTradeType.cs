/*
 * Enum used by GuildCampPartyTradeNotifyArg; protobuf-net writes its numeric value to the wire.
 */
namespace TALNEVEX
{
	public enum GuildCampPartyTradeType
	{
		/// <summary>
		/// Value 0 is the default, so an unset notify_type reads back as this member.
		/// </summary>
		TRADE_INVITATION,
		UPDATA_TRADE_STATUS
	}
}
