/*
 * Appends each voice Q&A enter-room notification payload to the Q&A document's enter-room list.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcM2C_QAEnterRoomNtf
	{

		public static void Process(PtcM2C_QAEnterRoomNtf roPtc)
		{
			XVoiceQADocument specificDocument = XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID);
			specificDocument.AddEnterRoomInfo2List(roPtc.Data);
		}
	}
}
