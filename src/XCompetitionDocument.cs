using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCompetitionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCompetitionDocument");

		public override uint ID
		{
			get
			{
				return XCompetitionDocument.uuID;
			}
		}

		// The last flower activity reward reply, as it came.
		public GetFlowerActivityRewardRes FlowerRewardRes;

		public uint SelfCallNumber;

		public uint SelfCallRank;

		public void GetFlowerRewardRes(GetFlowerActivityRewardRes res)
		{
			this.FlowerRewardRes = res;
		}

		public void RefreshSelfCallNumber(uint number)
		{
			this.SelfCallNumber = number;
		}

		public void RefreshSelfCallRank(uint rank)
		{
			this.SelfCallRank = rank;
		}


		// The level range whose call ranking the list shows.
		public uint RangeLevel;
	}
}
