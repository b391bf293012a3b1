using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The flower rankings: the rank list received and the appearance of the entry chosen.
	/// </summary>
	internal class XFlowerRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFlowerRankDocument");

		public override uint ID
		{
			get
			{
				return XFlowerRankDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public UnitAppearance Appearance { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			this.RankList = oRes;
		}

		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
		}

		public NewGetFlowerRewardListRes AwardList { get; private set; }

		public void OnGetAwardList(NewGetFlowerRewardListArg oArg, NewGetFlowerRewardListRes oRes)
		{
			this.AwardList = oRes;
		}

		// Set while the flower rank activity has an award for the player to take.
		public bool CanGetActivityAward { get; set; }
	}
}
