/*
 * Passes the packet's Data, not the packet itself, to the moba battle document's MobaHintNotify.
 */
using XMainClient.UI;

namespace XMainClient
{
	class Process_PtcG2C_MobaHintNtf
	{
		public static void Process(PtcG2C_MobaHintNtf roPtc)
		{
            XMobaBattleDocument doc = XDocuments.GetSpecificDocument<XMobaBattleDocument>(XMobaBattleDocument.uuID);
            doc.MobaHintNotify(roPtc.Data);
        }
	}
}
