/*
 * Stores the player's own call number and rank from the server message in XCompetitionDocument,
 * then redraws the range list view at the document's RangeLevel.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcG2C_CdCall
	{
		public static void Process(PtcG2C_CdCall roPtc)
        {
            XCompetitionDocument doc = XDocuments.GetSpecificDocument<XCompetitionDocument>(XCompetitionDocument.uuID);
            doc.RefreshSelfCallNumber(roPtc.Data.number);
            doc.RefreshSelfCallRank(roPtc.Data.rank);

            XCompetitionRangeListView view = DlgBase<XCompetitionRangeListView, XCompetitionRangeListBehaviour>.singleton;

            // The view may not exist or may be closed. In that case only the document is updated,
            // and the view shows the new values when it next draws.
            if (view != null && view.IsVisible())
            {
                view.Refresh(doc.RangeLevel);
            }
		}
	}
}
