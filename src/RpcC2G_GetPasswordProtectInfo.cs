/*
 * Requests password-protection info from the server; OnReply shows a system tip and stops on a
 * missing reply or a non-success errorCode, and otherwise gives the reply to
 * XOptionsDocument.SetTwoLevelPasswordTime.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;


namespace XMainClient
{
	class RpcC2G_GetPasswordProtectInfo : Rpc
	{
		public GetPasswordProtectInfoRes oRes;
		public GetPasswordProtectInfoArg oArg = new GetPasswordProtectInfoArg();

		public RpcC2G_GetPasswordProtectInfo()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 40003u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetPasswordProtectInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetPasswordProtectInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetPasswordProtectInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetPasswordProtectInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetPasswordProtectInfo
	{
		public static void OnReply(GetPasswordProtectInfoArg oArg, GetPasswordProtectInfoRes oRes)
		{
			// A null oRes is reported as ERR_FAILED, since there is no errorCode to read.
			if (oRes == null)
			{
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			// Any code other than ERR_SUCCESS is shown as it is, and the document is not updated.
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}

			// Reached only on success, so the document receives a non-null reply.
			XOptionsDocument.Doc.SetTwoLevelPasswordTime(oRes);
		}

		public static void OnTimeout(GetPasswordProtectInfoArg oArg)
		{

		}
	}

}
