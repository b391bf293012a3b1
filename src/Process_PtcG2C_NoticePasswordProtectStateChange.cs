/*
 * Forwards a server-pushed change of two-level password protection state to the options document,
 * passing the whole notification object along.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_NoticePasswordProtectStateChange
	{
        //服务器主动推送的
		public static void Process(PtcG2C_NoticePasswordProtectStateChange roPtc)
		{
            XOptionsDocument.Doc.SetTwoLevelPasswordData(roPtc);
		}
	}
}
