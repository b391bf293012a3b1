/*
 * Claims a platform share award and reacts to the reply's result code. On reply, OnReply checks
 * for an invalid-request code first and reports it with the handler's class name. Success is
 * checked next and tells the achievement document that the claim went through. Any other code is
 * shown as a system tip, and timeouts do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using System.Reflection;
using XMainClient.UI;
namespace XMainClient
{
	class RpcC2G_GetPlatShareAward : Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns it; OnReply reads oRes.result straight away.
		/// </summary>
		public GetPlatShareAwardRes oRes = null;
	
		public GetPlatShareAwardArg oArg = new GetPlatShareAwardArg();
	
		public RpcC2G_GetPlatShareAward()
		{
		}
	
		override public uint GetRpcType()
		{
			return 26922;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetPlatShareAwardArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetPlatShareAwardRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_GetPlatShareAward.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetPlatShareAward.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetPlatShareAward.OnReply, Process_RpcC2G_GetPlatShareAward.OnTimeout
	class Process_RpcC2G_GetPlatShareAward
	{
			public static void OnReply(GetPlatShareAwardArg oArg, GetPlatShareAwardRes oRes)
			{
				if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
				{
					// For this handler the name is "XMainClient.Process_RpcC2G_GetPlatShareAward".
					string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
					UiUtility.singleton.OnGetInvalidRequest(name);
				}
				else if (oRes.result == ErrorCode.ERR_SUCCESS)
				{
					XAchievementDocument doc = XDocuments.GetSpecificDocument<XAchievementDocument>(XAchievementDocument.uuID);
					// Takes no arguments, so the document learns only that the claim succeeded,
					// not what the reply held.
					doc.OnGetPlatShareAward();
				}
				else 
				{
					// Any code other than success and an invalid request lands here with the same
					// fixed string argument.
					UiUtility.singleton.ShowSystemTip(oRes.result, "fece00");
				}
			}
	
			public static void OnTimeout(GetPlatShareAwardArg oArg)
			{
			}
	}
}
