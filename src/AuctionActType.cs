/*
 * Auction activity kinds, numbered from 1, so zero names neither of them.
 */
namespace XMainClient
{
	internal enum AuctionActType
	{
		WorldBoss = 1,
		GuildBoss = 2
	}
}
