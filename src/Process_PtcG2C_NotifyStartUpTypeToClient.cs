/*
 * Forwards the startup type pushed by the server straight to the login document singleton.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_NotifyStartUpTypeToClient
	{
		public static void Process(PtcG2C_NotifyStartUpTypeToClient roPtc)
		{
			XSingleton<XLoginDocument>.singleton.SetLaunchTypeServerInfo(roPtc.Data.type);
		}
	}
}
