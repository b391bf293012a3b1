/*
 * Sends a RecAlliance request and routes the reply, together with the sent argument, to
 * XGuildTerritoryDocument.ReceiveRecAlliance. Process runs the base Rpc step and then OnReply.
 * Timeouts reach the static OnTimeout with oArg only.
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
	class Process_RpcC2M_RecAlliance
	{
		public static void OnReply(TALNEVEX.RecAllianceArg oArg ,TALNEVEX.RecAllianceRes oRes)
		{
            // Without a decoded result, the handler shows ERR_FAILED as a system tip rather than
            // through ShowErrorCode, and the document is not called.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveRecAlliance(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.RecAllianceArg oArg)
		{
		}
	}
	internal class RpcC2M_RecAlliance : Rpc
	{
		/// <summary>
		/// Filled in by the caller before sending; Serialize writes it with protobuf-net.
		/// </summary>
		public TALNEVEX.RecAllianceArg oArg = new TALNEVEX.RecAllianceArg();
		public TALNEVEX.RecAllianceRes oRes;
		public override uint GetRpcType(){return 31937u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.RecAllianceArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.RecAllianceRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_RecAlliance.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_RecAlliance.OnTimeout(oArg);
		}
	}
}
