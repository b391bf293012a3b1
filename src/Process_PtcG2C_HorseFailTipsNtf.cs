/*
 * Ends the main interface's pending wait when a horse fail tips notification arrives, and does
 * nothing if no wait handler is set.
 */
using UnityEngine;
using XMainClient.UI;

namespace XMainClient
{
	internal class Process_PtcG2C_HorseFailTipsNtf
	{
		public static void Process(PtcG2C_HorseFailTipsNtf roPtc)
		{
			if (XMainInterface.singleton._WaitHandler != null)
			{
				XMainInterface.singleton._WaitHandler.SetWaitEnd();
			}
		}
	}
}
