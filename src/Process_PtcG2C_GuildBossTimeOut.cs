/*
 * Tells the guild dragon document to run GuildBossTimeOut; the message's payload is not read.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_GuildBossTimeOut
	{
		public static void Process(PtcG2C_GuildBossTimeOut roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).GuildBossTimeOut();
		}
	}
}
