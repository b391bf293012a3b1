/*
 * Caches the guild wage info and wage reward replies as received, with no result check. It also
 * holds a red point flag that other code sets and reads.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildSalaryDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildSalaryDocument");

		public override uint ID
		{
			get { return XGuildSalaryDocument.uuID; }
		}

		public bool HasRedPoint { get; set; }

		public AskGuildWageInfoRes WageInfo { get; private set; }

		public GetGuildWageReward WageReward { get; private set; }

		public void ReceiveAskGuildWageInfo(AskGuildWageInfoRes oRes)
		{
			this.WageInfo = oRes;
		}

		public void ReceiveGuildWageReward(GetGuildWageReward oRes)
		{
			this.WageReward = oRes;
		}
	}
}
