/*
 * Sends a BuyDrawReq and handles its BuyDrawRes reply: Serialize writes oArg, DeSerialize fills
 * oRes, and Process runs the base Rpc handling before OnReply. A non-success errorcode shows a
 * system tip and stops there. On success the operating activity document is told that the lucky
 * turntable purchase went through, but none of the reply data is passed to it.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_BuyDraw:Rpc
	{
		/// <summary>
		/// Stays null until a reply is deserialized.
		/// </summary>
		public TALNEVEX.BuyDrawRes oRes = null;  //the result of the response
		public TALNEVEX.BuyDrawReq oArg = new TALNEVEX.BuyDrawReq();
		public RpcC2G_BuyDraw()
		{}
		public override uint GetRpcType()
		{
			return 51925u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.BuyDrawRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BuyDraw.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuyDraw.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_BuyDraw 
	{
		public static void OnReply(TALNEVEX.BuyDrawReq oArg, TALNEVEX.BuyDrawRes oRes)
		{
			if (oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode);
				return;
			}

			XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).OnReceiveBuyLuckyTurntable();
		}

		public static void OnTimeout(TALNEVEX.BuyDrawReq oArg)
		{
		}
    }
}
