/*
 * Hands the notification's deserialized payload to the random boss document, which refreshes its
 * notice from it.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcM2C_RandomGuildBossNtf
	{
		public static void Process(PtcM2C_RandomGuildBossNtf roPtc)
		{
			XRandomBossDocument specificDocument = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			specificDocument.RefreshNotice(roPtc.Data);
		}
	}
}
