/*
 * Copies the server's open day, open week, day-begin offset and current time into the shared
 * XCommonDocument. If the main interface is visible, it then switches that interface's activity
 * effect on.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcG2C_ServerOpenDayNtf
	{
		public static void Process(PtcG2C_ServerOpenDayNtf roPtc)
		{
            XCommonDocument doc = XCommonDocument.Doc;

            doc.ServerOpenDay = roPtc.Data.openday;
            // The week value is cast to int before it is stored in ServerOpenWeek.
            doc.ServerOpenWeek = (int)roPtc.Data.week;
            doc.SeverOpenSecond = roPtc.Data.daybeginsecdiff;
            doc.ServerTimeSince1970 = roPtc.Data.nowTime;

            // The effect is set only while the main interface is showing.
            if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.IsVisible())
            {
                XMainInterface.singleton.SetActivityEffect(true);
            }
		}
	}
}
