/*
 * Sends a lottery draw request and handles the LotteryDrawRes reply decoded into oRes. OnReply
 * shows the errorcode as a system tip and returns on failure. On ERR_SUCCESS it passes the reply
 * to the operating activity document's OnReceiveUseLuckyTurntable, the same document that handles
 * the turntable purchase and info replies, and timeouts take no action.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_LotteryDraw:Rpc
	{
		public TALNEVEX.LotteryDrawRes oRes = null;  //the result of the response
		/// <summary>
		/// The caller fills this before sending, and Serialize writes exactly this object.
		/// </summary>
		public TALNEVEX.LotteryDrawReq oArg = new TALNEVEX.LotteryDrawReq();
		public RpcC2G_LotteryDraw()
		{}
		public override uint GetRpcType()
		{
			return 47060u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.LotteryDrawRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_LotteryDraw.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_LotteryDraw.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_LotteryDraw 
	{
		public static void OnReply(TALNEVEX.LotteryDrawReq oArg, TALNEVEX.LotteryDrawRes oRes)
		{
			if (oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode);
				return;
			}

			XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).OnReceiveUseLuckyTurntable(oRes);
		}

		public static void OnTimeout(TALNEVEX.LotteryDrawReq oArg)
		{
		}
    }
}
