/*
 * Gacha query kinds numbered from one: info, single draw, ten draws, cooldown.
 */
using System;

namespace TALNEVEX
{
	[Serializable]
	public enum GachaQueryType
	{
		GachaQueryInfo = 1,
		GachaLotteryOne,
		GachaLotteryTen,
		GachaLotteryCD
	}
}
