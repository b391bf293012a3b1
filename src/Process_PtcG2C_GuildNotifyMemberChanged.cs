/*
 * Receives the guild member-changed notice and takes no action on it, so its decoded data goes
 * unread.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_PtcG2C_GuildNotifyMemberChanged
	{
		public static void Process(PtcG2C_GuildNotifyMemberChanged roPtc)
		{
		}
	}
}
