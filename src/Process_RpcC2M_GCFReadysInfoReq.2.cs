using System.Timers;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_RpcC2M_GCFReadysInfoReq
	{
		public static void OnReply(TALNEVEX.GCFReadyInfoArg oArg ,TALNEVEX.GCFReadyInfoRes oRes)
        {
            // A null reply is dropped without any tip, unlike the other territory replies that
            // show a failure.
            if(oRes==null)
            {
                return;
            }
            else
            {
                XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).RespGCFReadysInfo(oRes);
            }

        }
		public static void OnTimeout(TALNEVEX.GCFReadyInfoArg oArg)
		{
		}
	}
}
