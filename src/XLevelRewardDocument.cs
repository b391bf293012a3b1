using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The results that the battle result screens show.
	/// </summary>
	internal class XLevelRewardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XLevelRewardDocument");

		public override uint ID
		{
			get
			{
				return XLevelRewardDocument.uuID;
			}
		}

		// The result of the last guild random boss fight.
		public RandomBossSceneResult GuildRandBossResult { get; set; } = new RandomBossSceneResult();

		// The result of the last rare random boss fight.
		public RandomBossSceneResult RareRandBossResult { get; set; } = new RandomBossSceneResult();
	}
}
