/*
 * Requests GCF fight info and hands the decoded GCFFightInfoRes to
 * XGuildTerritoryDocument.RespGCFFightInfo. Only the result reaches the document, not the request.
 * Process runs the base Rpc step before OnReply, and a timeout calls the static OnTimeout with
 * oArg.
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
	class Process_RpcC2M_GCFFightInfoReqC2M
	{
		public static void OnReply(TALNEVEX.GCFFightInfoArg oArg ,TALNEVEX.GCFFightInfoRes oRes)
		{
            // A null oRes shows ERR_FAILED as a system tip, with the same "fece00" argument used
            // by other tips here, and returns before the document call.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).RespGCFFightInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.GCFFightInfoArg oArg)
		{
		}
	}
	internal class RpcC2M_GCFFightInfoReqC2M : Rpc
	{
		public TALNEVEX.GCFFightInfoArg oArg = new TALNEVEX.GCFFightInfoArg();
		public TALNEVEX.GCFFightInfoRes oRes;
		public override uint GetRpcType(){return 42852u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GCFFightInfoArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GCFFightInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GCFFightInfoReqC2M.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GCFFightInfoReqC2M.OnTimeout(oArg);
		}
	}
}
