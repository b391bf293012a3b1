/*
 * Passes the whole notice object, not just its Data, to
 * XGuildResContentionBuffDocument.OnGetOwnedGuildBuffList.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcM2C_GuildBuffSimpleItemNtf
	{
		public static void Process(PtcM2C_GuildBuffSimpleItemNtf roPtc)
		{
            XGuildResContentionBuffDocument.Doc.OnGetOwnedGuildBuffList(roPtc);
		}
	}
}
