/*
 * Reply and timeout hooks for clearing a group chat; both bodies are empty, so nothing reacts to
 * the result.
 */
namespace XMainClient
{
	internal class Process_RpcC2M_GroupChatClear
	{
		public static void OnReply(TALNEVEX.GroupChatClearC2S oArg, TALNEVEX.GroupChatClearS2C oRes)
		{
		}

		public static void OnTimeout(TALNEVEX.GroupChatClearC2S oArg)
		{
		}
	}
}
