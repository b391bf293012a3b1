/*
 * Passes the notice's guild-inherit count data unchanged to
 * XGuildInheritDocument.SynInheritBaseInfo. The handler itself keeps no state.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcG2C_SynGuildInheritNumInfo
	{
        public static void Process(PtcG2C_SynGuildInheritNumInfo roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID).SynInheritBaseInfo(roPtc.Data);
		}
	}
}
