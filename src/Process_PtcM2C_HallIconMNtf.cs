/*
 * Forwards the hall icon data from the notice to XMainInterfaceDocument.OnHallIconNtfGet, which is
 * looked up through XDocuments by its uuID.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcM2C_HallIconMNtf
	{
		public static void Process(PtcM2C_HallIconMNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XMainInterfaceDocument>(XMainInterfaceDocument.uuID).OnHallIconNtfGet(roPtc.Data);
		}
	}
}
