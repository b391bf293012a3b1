namespace XMainClient
{
	// The guild boss board's entry: the same record and text as the guild dragon board, which
	// reports the same rank type.
	public class XGuildBossRankInfo : XGuildDragonGuildRankInfo
	{
	}
}
