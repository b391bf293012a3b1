/*
 * Requests lucky turntable activity data: oArg is serialized out, the reply is decoded into oRes,
 * and Process calls OnReply after the base handling. On any errorcode other than ERR_SUCCESS a
 * system tip is shown and the document is left untouched. Otherwise the full reply goes to the
 * operating activity document's OnReceiveGetLuckyTurntableData, and timeouts are ignored.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_GetLuckyActivityInfo:Rpc
	{
		public TALNEVEX.GetLuckyActivityInfoRes oRes = null;  //the result of the response
		public TALNEVEX.GetLuckyActivityInfoArg oArg = new TALNEVEX.GetLuckyActivityInfoArg();
		public RpcC2G_GetLuckyActivityInfo()
		{}
		public override uint GetRpcType()
		{
			return 384u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetLuckyActivityInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetLuckyActivityInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetLuckyActivityInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetLuckyActivityInfo 
	{
		public static void OnReply(TALNEVEX.GetLuckyActivityInfoArg oArg, TALNEVEX.GetLuckyActivityInfoRes oRes)
		{
			// A failure returns early, so the document only ever receives successful replies.
			if (oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode);
				return;
			}

			XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).OnReceiveGetLuckyTurntableData(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetLuckyActivityInfoArg oArg)
		{

		}
    }
}
