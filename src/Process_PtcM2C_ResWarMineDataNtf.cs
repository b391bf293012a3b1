/*
 * Forwards the resource-war mine data in the notice to
 * XGuildResContentionBuffDocument.OnGetGuildResUpdate.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcM2C_ResWarMineDataNtf
	{
		public static void Process(PtcM2C_ResWarMineDataNtf roPtc)
		{
		    XGuildResContentionBuffDocument.Doc.OnGetGuildResUpdate(roPtc.Data);
		}
	}
}
