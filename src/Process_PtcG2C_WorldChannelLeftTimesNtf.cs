/*
 * Stores the server's leftTimes count on the chat dialog singleton and then has the dialog refresh
 * its display.
 */
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_WorldChannelLeftTimesNtf
	{
		public static void Process(PtcG2C_WorldChannelLeftTimesNtf roPtc)
		{
			DlgBase<XChatView, XChatBehaviour>.singleton._worldSpeadTimes = roPtc.Data.leftTimes;
			// Must run after the field is set, so the refresh reads the new count.
			DlgBase<XChatView, XChatBehaviour>.singleton.RefeshWorldSpeakTimes();
		}
	}
}
