namespace XMainClient
{
	// The tabs of the pass window, in their order; the first is the one shown by default.
	internal enum BattlePassEnum
	{
		Book,
		Task,
		Competition
	}
}
