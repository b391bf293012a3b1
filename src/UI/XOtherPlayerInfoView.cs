using TALNEVEX;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// Another player's information window, with the brief of the player's guild.
	/// </summary>
	internal class XOtherPlayerInfoView : DlgBase<XOtherPlayerInfoView, XOtherPlayerInfoBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/OtherPlayerInfoDlg";
			}
		}

		public GetOtherGuildBriefRes GuildBrief { get; private set; }

		public void RefreshGuildInfo(GetOtherGuildBriefRes oRes)
		{
			this.GuildBrief = oRes;
			base.uiBehaviour.m_GuildName.SetText(oRes.name);
			base.uiBehaviour.m_GuildLevel.SetText(oRes.level.ToString());
		}
	}
}
