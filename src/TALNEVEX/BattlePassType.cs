/*
 * Enum numbered from 1: kBattlePass_Free is 1 and kBattlePass_Gold is 2.
 */
namespace TALNEVEX
{
	public enum BattlePassType
	{
		kBattlePass_Free = 1,
		kBattlePass_Gold = 2
	}
}
