using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XWeekendPartyDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWeekendPartyDocument");

		public override uint ID
		{
			get
			{
				return XWeekendPartyDocument.uuID;
			}
		}

		public WeekEnd4v4GetInfoRes WeekendPartyInfo { get; private set; }

		// Every code but an invalid request arrives here, failures included, with the whole reply.
		public void OnGetWeekendPartyInfo(WeekEnd4v4GetInfoRes oRes)
		{
			this.WeekendPartyInfo = oRes;
		}
	}
}
