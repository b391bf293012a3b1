/*
 * Sends a TryAlliance request and passes the sent argument, together with the decoded TryAlliance
 * result, to XGuildTerritoryDocument.ReceiveTryAlliance. Process runs the base Rpc step, then
 * OnReply. A timeout reaches the static OnTimeout with oArg only.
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
	class Process_RpcC2M_TryAlliance
	{
		public static void OnReply(TALNEVEX.TryAllianceArg oArg ,TALNEVEX.TryAlliance oRes)
		{
            // A null result shows ERR_FAILED as a system tip with the "fece00" argument, as the
            // RecAlliance and GCF handlers do, and then returns.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveTryAlliance(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.TryAllianceArg oArg)
		{
		}
	}
	internal class RpcC2M_TryAlliance : Rpc
	{
		public TALNEVEX.TryAllianceArg oArg = new TALNEVEX.TryAllianceArg();
		public TALNEVEX.TryAlliance oRes;
		public override uint GetRpcType(){return 20216u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.TryAllianceArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// The result type is TryAlliance, not a Res-suffixed type.
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.TryAlliance>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_TryAlliance.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_TryAlliance.OnTimeout(oArg);
		}
	}
}
