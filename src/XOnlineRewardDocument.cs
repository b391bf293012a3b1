using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XOnlineRewardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XOnlineRewardDocument");

		public override uint ID
		{
			get
			{
				return XOnlineRewardDocument.uuID;
			}
		}

		public OnlineRewardNtf Status { get; private set; }

		public GetOnlineRewardArg ClaimArg { get; private set; }

		public GetOnlineRewardRes ClaimReply { get; private set; }

		// The whole notice is kept, so every field it carries stays readable.
		public void RefreshStatus(PtcG2C_OnlineRewardNtf roPtc)
		{
			this.Status = roPtc.Data;
		}

		// Called only after a successful claim; the request tells which reward was claimed.
		public void QueryStatus(GetOnlineRewardArg oArg, GetOnlineRewardRes oRes)
		{
			this.ClaimArg = oArg;
			this.ClaimReply = oRes;
		}
	}
}
