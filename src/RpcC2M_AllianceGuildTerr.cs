/*
 * Requests alliance guild territory data and routes the reply, together with the argument that was
 * sent, to XGuildTerritoryDocument.ReceiveAllianceGuildTerr. Process runs the base Rpc step first,
 * then OnReply. A timeout reaches the static OnTimeout with oArg only, and the args object is
 * dropped.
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
	class Process_RpcC2M_AllianceGuildTerr
	{
		public static void OnReply(TALNEVEX.AllianceGuildTerrArg oArg ,TALNEVEX.AllianceGuildTerrRes oRes)
		{
            // oRes is only assigned in DeSerialize, so it stays null if no reply was decoded. In
            // that case ShowErrorCode shows ERR_FAILED and the document is skipped.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            // The document receives both the request and its result.
            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveAllianceGuildTerr(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.AllianceGuildTerrArg oArg)
		{
		}
	}
	internal class RpcC2M_AllianceGuildTerr : Rpc
	{
		public TALNEVEX.AllianceGuildTerrArg oArg = new TALNEVEX.AllianceGuildTerrArg();
		public TALNEVEX.AllianceGuildTerrRes oRes;
		public override uint GetRpcType(){return 10041u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.AllianceGuildTerrArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.AllianceGuildTerrRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_AllianceGuildTerr.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_AllianceGuildTerr.OnTimeout(oArg);
		}
	}
}
