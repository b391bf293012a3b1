/*
 * Reads only the time field from the packet's Data and hands it to the sky arena entrance
 * document's SetTime.
 */
namespace XMainClient
{
	class Process_PtcG2C_BMReadyTimeNtf
	{
		public static void Process(PtcG2C_BMReadyTimeNtf roPtc)
		{
			XSkyArenaEntranceDocument readyDoc = XDocuments.GetSpecificDocument<XSkyArenaEntranceDocument>(XSkyArenaEntranceDocument.uuID);
			readyDoc.SetTime(roPtc.Data.time);
		}
	}
}
