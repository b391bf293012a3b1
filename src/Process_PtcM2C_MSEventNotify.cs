/*
 * Shows the message's notify field as a system tip and does nothing else with the message.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // PtcM2C_MSEventNotify
    internal class Process_PtcM2C_MSEventNotify
    {
        public static void Process(PtcM2C_MSEventNotify roPtc)
        {
            XSingleton<UiUtility>.singleton.ShowSystemTip(roPtc.Data.notify, "fece00");
        }
    }
}
