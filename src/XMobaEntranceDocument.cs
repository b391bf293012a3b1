/*
 * Keeps the moba entrance state as request and reply pairs: the battle info query and the weekly
 * reward claim. Each setter stores both halves together, so a held reply can be matched to the
 * request it answered.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMobaEntranceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMobaEntranceDocument");

		public override uint ID
		{
			get
			{
				return XMobaEntranceDocument.uuID;
			}
		}

		public GetMobaBattleInfoArg UIInfoRequest { get; private set; }

		public GetMobaBattleInfoRes UIInfo { get; private set; }

		public GetMobaBattleWeekRewardArg NewRewardRequest { get; private set; }

		public GetMobaBattleWeekRewardRes NewReward { get; private set; }

		public void SetMobaUIInfo(GetMobaBattleInfoArg oArg, GetMobaBattleInfoRes oRes)
		{
			this.UIInfoRequest = oArg;
			this.UIInfo = oRes;
		}

		public void SetMobaNewReward(GetMobaBattleWeekRewardArg oArg, GetMobaBattleWeekRewardRes oRes)
		{
			this.NewRewardRequest = oArg;
			this.NewReward = oRes;
		}
	}
}
