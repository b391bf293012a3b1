/*
 * Takes only marriageLevel from the new-privilege notification, converts it to int and hands it to
 * the XWeddingDocument.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_MarriageNewPrivilegeNtf
	{
		public static  void Process(PtcM2C_MarriageNewPrivilegeNtf roPtc)
		{
            XWeddingDocument doc = XDocuments.GetSpecificDocument<XWeddingDocument>(XWeddingDocument.uuID);
            doc.OnMarriageNewPrivilegeNtf((int)roPtc.Data.marriageLevel);
        }
	}
}
