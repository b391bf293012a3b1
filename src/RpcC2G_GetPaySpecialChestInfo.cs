/*
 * Requests pay-special chest info; OnReply checks the reply first for null and then for a
 * non-success result, showing a system tip and stopping in either case, before passing it to
 * XTimeLimitGiftDocument.SetGetPaySpecialChestInfo.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;


namespace XMainClient
{
	class RpcC2G_GetPaySpecialChestInfo : Rpc
	{
		public GetPaySpecialChestRes oRes;
		public GetPaySpecialChestArg oArg = new GetPaySpecialChestArg();

		public RpcC2G_GetPaySpecialChestInfo()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 50045u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPaySpecialChestArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetPaySpecialChestRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetPaySpecialChestInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetPaySpecialChestInfo.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_GetPaySpecialChestInfo
	{
		public static void OnReply(GetPaySpecialChestArg oArg, GetPaySpecialChestRes oRes)
		{
			if (oRes == null)
			{
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			// The status field on this reply is result, not errorCode; a failing value is shown
			// directly as the tip.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			// Only a non-null reply with ERR_SUCCESS reaches the document.
			XTimeLimitGiftDocument.Doc.SetGetPaySpecialChestInfo(oRes);
		}

		public static void OnTimeout(GetPaySpecialChestArg oArg)
		{

		}
	}

}
