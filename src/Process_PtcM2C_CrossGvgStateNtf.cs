/*
 * Passes the state field of a cross GVG state notification to XCrossGVGDocument, which
 * synchronizes its time state.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_CrossGvgStateNtf
	{
		public static  void Process(PtcM2C_CrossGvgStateNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XCrossGVGDocument>(XCrossGVGDocument.uuID).SynCrossGVGTimeState(roPtc.Data.state);
		}
	}
}
