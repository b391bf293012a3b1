/*
 * Forwards the guild-inherit experience data carried by the notice to
 * XGuildInheritDocument.SynInheritExp. The handler holds no state of its own.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcG2C_synGuildInheritExp
	{
		public static void Process(PtcG2C_synGuildInheritExp roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID).SynInheritExp(roPtc.Data);
		}
	}
}
