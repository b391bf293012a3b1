using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The competition call ranking of a level range, with the player's own call number and rank.
	/// </summary>
	internal class XCompetitionRangeListView : DlgBase<XCompetitionRangeListView, XCompetitionRangeListBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/CompetitionRangeListDlg";
			}
		}

		public void Refresh(uint rangeLevel)
		{
			XCompetitionDocument doc = XDocuments.GetSpecificDocument<XCompetitionDocument>(XCompetitionDocument.uuID);
			base.uiBehaviour.m_RangeLevel.SetText(rangeLevel.ToString());
			base.uiBehaviour.m_SelfCallNumber.SetText(doc.SelfCallNumber.ToString());
			base.uiBehaviour.m_SelfCallRank.SetText(doc.SelfCallRank.ToString());
		}
	}
}
