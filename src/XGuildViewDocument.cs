/*
 * Keeps the brief of another guild that the player views. A failed reply shows its error code and
 * keeps the previous brief; a successful one replaces it.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildViewDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildViewDocument");

		public override uint ID
		{
			get
			{
				return XGuildViewDocument.uuID;
			}
		}

		// The brief of the other guild being viewed.
		public GuildBriefRes GuildBrief { get; private set; }

		public void OnGuildBrief(GuildBriefRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.GuildBrief = oRes;
		}
	}
}
