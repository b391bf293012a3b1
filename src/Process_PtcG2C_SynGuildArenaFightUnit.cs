/*
 * Handler for SynGuildArenaFightUnit messages; its Process takes no action and ignores the
 * payload.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_SynGuildArenaFightUnit
	{
		public static void Process(PtcG2C_SynGuildArenaFightUnit roPtc)
		{
		}
	}
}
