/*
 * Reply and timeout hooks for the jade seal info request; both bodies are empty, so nothing is
 * processed.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_GetJadeSealAllInfo
	{
		public static void OnReply(GetJadeSealAllInfoArg oArg, GetJadeSealAllInfoRes oRes)
		{
        }
		public static void OnTimeout(GetJadeSealAllInfoArg oArg)
		{
		}
	}
}
