namespace XMainClient
{
	// The task types that the task request names.
	internal enum BattlePassTaskEnum
	{
		Daily = 1,
		Week = 2,
		Season = 3
	}
}
