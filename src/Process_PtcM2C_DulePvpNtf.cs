/*
 * Reacts to a duel PvP notice by requesting fresh data: all nightmare yard page info on a season
 * change, otherwise the duel main panel info.
 */
using TALNEVEX;
using XMainClient;

namespace XMainClient
{
	internal class Process_PtcM2C_DulePvpNtf
	{
		public static void Process(PtcM2C_DulePvpNtf roPtc)
		{
			XDuelPVPDocument specificDocument = XDocuments.GetSpecificDocument<XDuelPVPDocument>(XDuelPVPDocument.uuID);
			// When the duel document is not registered, nothing is requested, even for a season
			// change.
			if (specificDocument != null)
			{
				if (roPtc.Data.type == DuelReqType.NIG_NTFSEASON_CHANGE)
				{
					XNightmareYardDocument.Doc.NigReqAllPageInfo();
				}
				else
				{
					specificDocument.ReqDuePvPMainPanelInfo();
				}
			}
		}
	}
}
