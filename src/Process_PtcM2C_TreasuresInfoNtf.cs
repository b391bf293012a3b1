/*
 * Pushes the server's treasure count, remaining time, reward list and refresh flag into the
 * anniversary treasure document through a single SyncItemData call.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcM2C_TreasuresInfoNtf
    {
        public static void Process(PtcM2C_TreasuresInfoNtf roPtc)
        {
            XAnniversaryTreasureDocument doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
            doc.SyncItemData(roPtc.Data.count,roPtc.Data.resttime,roPtc.Data.reward,roPtc.Data.isrefresh);
        }
    }
}
