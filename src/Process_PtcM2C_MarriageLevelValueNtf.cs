/*
 * Passes the whole decoded marriage level value payload, unchanged, to the XWeddingDocument
 * instance that is looked up by uuID.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_MarriageLevelValueNtf
	{
		public static  void Process(PtcM2C_MarriageLevelValueNtf roPtc)
		{
            XWeddingDocument doc = XDocuments.GetSpecificDocument<XWeddingDocument>(XWeddingDocument.uuID);
            doc.OnMarriageLevelValueChangeNtf(roPtc.Data);
        }
	}
}
