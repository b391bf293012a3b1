/*
 * Requests guild territory alliance info and passes the decoded ReqGuildTerrAllianceInfoRes to
 * XGuildTerritoryDocument.ReceiveGuildTerrAllianceInfo. Process runs the base Rpc step first, then
 * OnReply. Only the result reaches the document, not oArg, and a timeout calls the static
 * OnTimeout with oArg.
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
	class Process_RpcC2M_ReqGuildTerrAllianceInfo
	{
		public static void OnReply(TALNEVEX.ReqGuildTerrAllianceInfoArg oArg ,TALNEVEX.ReqGuildTerrAllianceInfoRes oRes)
		{
            // A null result shows ERR_FAILED via ShowErrorCode and returns, so the document only
            // ever receives a non-null result.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveGuildTerrAllianceInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.ReqGuildTerrAllianceInfoArg oArg)
		{
		}
	}
	internal class RpcC2M_ReqGuildTerrAllianceInfo : Rpc
	{
		public TALNEVEX.ReqGuildTerrAllianceInfoArg oArg = new TALNEVEX.ReqGuildTerrAllianceInfoArg();
		public TALNEVEX.ReqGuildTerrAllianceInfoRes oRes;
		public override uint GetRpcType(){return 63044u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ReqGuildTerrAllianceInfoArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Replaces oRes with the decoded reply; Process should follow this call.
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ReqGuildTerrAllianceInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ReqGuildTerrAllianceInfo.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ReqGuildTerrAllianceInfo.OnTimeout(oArg);
		}
	}
}
