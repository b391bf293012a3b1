/*
 * Handles this notification; its body does nothing, so the received data is dropped.
 */
using System.Diagnostics;
using UnityEngine;

namespace XMainClient
{
	class Process_PtcM2C_ReveiveCraneUseLuaNtf
	{
		public static void Process(PtcM2C_ReveiveCraneUseLuaNtf roPtc)
		{
		}
	}
}
