/*
 * Requests guild territory city info. The reply type is ReqGuildTerrCityInfo rather than a
 * Res-suffixed type, and only that result reaches
 * XGuildTerritoryDocument.ReceiveGuildTerritoryCityInfo. Process runs the base Rpc step before
 * OnReply, and a timeout calls the static OnTimeout with oArg.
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
	class Process_RpcC2M_ReqGuildTerrCityInfo
	{
		public static void OnReply(TALNEVEX.ReqGuildTerrCityInfoArg oArg ,TALNEVEX.ReqGuildTerrCityInfo oRes)
		{
            // Guards against a reply that was never decoded: ShowErrorCode shows ERR_FAILED and
            // the method returns before touching the document.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).ReceiveGuildTerritoryCityInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.ReqGuildTerrCityInfoArg oArg)
		{
		}
	}
	internal class RpcC2M_ReqGuildTerrCityInfo : Rpc
	{
		public TALNEVEX.ReqGuildTerrCityInfoArg oArg = new TALNEVEX.ReqGuildTerrCityInfoArg();
		public TALNEVEX.ReqGuildTerrCityInfo oRes;
		public override uint GetRpcType(){return 47229u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ReqGuildTerrCityInfoArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Decodes into ReqGuildTerrCityInfo, matching the type of the oRes field.
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ReqGuildTerrCityInfo>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ReqGuildTerrCityInfo.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ReqGuildTerrCityInfo.OnTimeout(oArg);
		}
	}
}
