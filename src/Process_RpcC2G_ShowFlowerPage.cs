/*
 * Defines empty reply and timeout handlers for the flower page request, so neither event changes
 * client state.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_RpcC2G_ShowFlowerPage
	{
		public static void OnReply(ShowFlowerPageArg oArg, ShowFlowerPageRes oRes)
		{
		}

		public static void OnTimeout(ShowFlowerPageArg oArg)
		{
		}
	}
}
