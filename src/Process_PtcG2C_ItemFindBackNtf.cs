/*
 * Tells the welfare document that find-back data changed, then passes it the message's day-first
 * flag, in that order.
 */
using TALNEVEX;

namespace XMainClient
{
    // PtcG2C_ItemFindBackNtf
    internal class Process_PtcG2C_ItemFindBackNtf
    {
        public static void Process(PtcG2C_ItemFindBackNtf roPtc)
        {
            XWelfareDocument doc = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
            doc.OnPtcFindItemBack();
            doc.OnPtcFirstNotify(roPtc.Data.isDayFirstNofity);
        }
    }
}
