/*
 * Hands one DelPreShow payload to two documents in a fixed order: first the wedding document's
 * divorce handler, then the prerogative document's deactivation handler.
 */
using XMainClient;

namespace XMainClient
{
    class Process_PtcG2C_DelPreShowNtf
    {
        public static void Process(PtcG2C_DelPreShowNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XWeddingDocument>(XWeddingDocument.uuID).OnCoupleDivorce(roPtc.Data);
			XDocuments.GetSpecificDocument<XPrerogativeDocument>(XPrerogativeDocument.uuID).ReceiveDeactiveReply(roPtc.Data);
        }
    }
}
