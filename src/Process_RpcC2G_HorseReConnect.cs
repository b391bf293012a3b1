/*
 * Screens the reconnect reply through its error field: ERR_INVALID_REQUEST is reported with this
 * class's full name, any other failure shows a system tip, and only success refreshes all race
 * state through RefreshAllInfo.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_HorseReConnect
	{
		public static void OnReply(TALNEVEX.HorseReConnectArg oArg, TALNEVEX.HorseReConnectRes oRes)
		{
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fun = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                UiUtility.singleton.OnGetInvalidRequest(fun);
				return ;
			}
			
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				UiUtility.singleton.ShowSystemTip(oRes.error, "fece00");
				return ;
			}			
			
			XDocuments.GetSpecificDocument<XRaceDocument>(XRaceDocument.uuID).RefreshAllInfo(oRes);
		}

		
		/// <summary>
		/// A timeout is ignored, so the race state stays as it was.
		/// </summary>
		public static void OnTimeout(TALNEVEX.HorseReConnectArg oArg)
		{
		}
	}
}
