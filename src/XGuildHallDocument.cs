using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildHallDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildHallDocument");

		public override uint ID
		{
			get
			{
				return XGuildHallDocument.uuID;
			}
		}

		// The player left the guild: from then on the player is in none.
		public void OnExitGuild(LeaveGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).bInGuild = false;
		}
	}
}
