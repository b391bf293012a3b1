/*
 * Handles this notification; its body does nothing, so the received data is dropped.
 */
using System.Diagnostics;
using UnityEngine;

namespace XMainClient
{
	class Process_PtcG2C_ChangeNameNickIdNtf
	{
		public static void Process(PtcG2C_ChangeNameNickIdNtf roPtc)
		{
		}
	}
}
