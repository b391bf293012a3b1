/*
 * Delivers the ready-info reply to the guild territory document; unlike the handlers that screen
 * error codes, this one checks for null only and shows no message.
 */
using System.Timers;
using XUtliPoolLib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient;

namespace XMainClient
{
	class Process_RpcC2M_GCFReadysInfoReq
	{
		public static void OnReply(TALNEVEX.GCFReadyInfoArg oArg, TALNEVEX.GCFReadyInfoRes oRes)
		{			
            // A null reply ends here silently, so RespGCFReadysInfo never receives null.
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
