/*
 * Cancels the skill when its firer holds buff 36111, and returns true on every path.
 */
namespace XMainClient
{
	class Player_assassin_dash
	{
		public static bool PowerDash(XSkill skill)
		{
			if (null != skill.Firer.Buffs.GetBuffByID(36111))
			{
                skill.Cease(false);
			}
			return true;
		}

	}
}
