using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A team league battle as the server tells it: its base data, the load info of the two
	/// sides, and the results of one round and of the whole battle.
	/// </summary>
	internal class XTeamLeagueBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTeamLeagueBattleDocument");

		public override uint ID
		{
			get
			{
				return XTeamLeagueBattleDocument.uuID;
			}
		}

		public LeagueBattleBaseDataNtf BattleBaseData { get; private set; }

		public LeagueBattleLoadInfoNtf BattlePKInfo { get; private set; }

		public LeagueBattleOneResultNtf SmallReward { get; private set; }

		public LeagueBattleResultNtf BigReward { get; private set; }

		public void UpdateBattleBaseData(LeagueBattleBaseDataNtf data)
		{
			this.BattleBaseData = data;
		}

		public void SetBattlePKInfo(LeagueBattleLoadInfoNtf data)
		{
			this.BattlePKInfo = data;
		}

		public void OnSmallReward(LeagueBattleOneResultNtf data)
		{
			this.SmallReward = data;
		}

		public void OnBigReward(LeagueBattleResultNtf data)
		{
			this.BigReward = data;
		}
	}
}
