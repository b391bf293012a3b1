/*
 * Requests guild territory challenge info and forwards both the sent ReqGuildTerrChallInfoArg and
 * the decoded result to XGuildTerritoryDocument.ReceiveGuildTerritoryChallInfo. Process calls the
 * base Rpc step before OnReply, and a timeout passes only oArg to the static OnTimeout.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
	class Process_RpcC2M_ReqGuildTerrChallInfo
	{
		public static void OnReply(TALNEVEX.ReqGuildTerrChallInfoArg oArg ,TALNEVEX.ReqGuildTerrChallInfoRes oRes)
		{
            // oRes is null until DeSerialize assigns it. In that case ShowErrorCode shows
            // ERR_FAILED and the document is skipped.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveGuildTerritoryChallInfo(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.ReqGuildTerrChallInfoArg oArg)
		{
		}
	}
	internal class RpcC2M_ReqGuildTerrChallInfo : Rpc
	{
		public TALNEVEX.ReqGuildTerrChallInfoArg oArg = new TALNEVEX.ReqGuildTerrChallInfoArg();
		public TALNEVEX.ReqGuildTerrChallInfoRes oRes;
		/// <summary>
		/// Constant RPC type number, different from those of the other RPC classes shown.
		/// </summary>
		public override uint GetRpcType(){return 9791u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ReqGuildTerrChallInfoArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ReqGuildTerrChallInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ReqGuildTerrChallInfo.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ReqGuildTerrChallInfo.OnTimeout(oArg);
		}
	}
}
