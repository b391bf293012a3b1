/*
 * Steps through the enter-scene cool-down notice's groupid list without acting on any entry, so no
 * client state changes.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	class Process_PtcG2C_EnterSceneCoolDownNotify
	{
		public static void Process(PtcG2C_EnterSceneCoolDownNotify roPtc)
		{
			for (int i = 0; i < roPtc.Data.groupid.Count; i++)
			{
			}
		}
	}
}
