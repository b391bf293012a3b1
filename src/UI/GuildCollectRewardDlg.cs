using System.Collections.Generic;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The rewards of the guild party's collection, with how many have been received.
	/// </summary>
	internal class GuildCollectRewardDlg : DlgBase<GuildCollectRewardDlg, GuildCollectRewardBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Guild/GuildCollectRewardDlg";
			}
		}

		// Shows the received counts that the collect document holds, one per reward.
		public void Refresh()
		{
			List<uint> counts = XDocuments.GetSpecificDocument<XGuildCollectDocument>(XGuildCollectDocument.uuID).UseCounts;
			base.uiBehaviour.m_Count.SetText(counts == null ? string.Empty : string.Join("/", counts));
		}
	}
}
