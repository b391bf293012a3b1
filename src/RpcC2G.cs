/*
 * Requests guild party receive counts and hands them to the guild collect document. The request
 * serializes oArg, and on reply Process passes oArg and the deserialized oRes to the static
 * OnReply, which branches on oRes.result. An invalid-request code is reported along with the
 * handler class's full name, and any other non-success code becomes a system tip. Only success
 * delivers oRes.receives to the document, and timeouts do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// 获取公会派对领取次数
	/// </summary>
	class RpcC2G_GetGuildPartyReceiveInfo : Rpc
	{
		public GetGuildPartyReceiveInfoRes oRes = null;
	
		public GetGuildPartyReceiveInfoArg oArg = new GetGuildPartyReceiveInfoArg();
	
		public RpcC2G_GetGuildPartyReceiveInfo()
		{
		}
	
		override public uint GetRpcType()
		{
			return 58154;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetGuildPartyReceiveInfoArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetGuildPartyReceiveInfoRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_GetGuildPartyReceiveInfo.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetGuildPartyReceiveInfo.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetGuildPartyReceiveInfo.OnReply, Process_RpcC2G_GetGuildPartyReceiveInfo.OnTimeout
	class Process_RpcC2G_GetGuildPartyReceiveInfo
	{
			public static void OnReply(GetGuildPartyReceiveInfoArg oArg, GetGuildPartyReceiveInfoRes oRes)
			{
				if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
				{
					// ReflectedType is the enclosing handler class, so the name passed is
					// "XMainClient.Process_RpcC2G_GetGuildPartyReceiveInfo".
					string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
					UiUtility.singleton.OnGetInvalidRequest(name);
				}
				else if (oRes.result != ErrorCode.ERR_SUCCESS)
				{
					// Passes the failing code with a fixed string argument; the document is left
					// untouched on this path.
					UiUtility.singleton.ShowSystemTip(oRes.result, "fece00");
				}
				else
				{
					// Only the receives field is handed on; the rest of the reply is not read
					// here.
					XDocuments.GetSpecificDocument<XGuildCollectDocument>(XGuildCollectDocument.uuID).OnUseCountGet(oRes.receives);
				}
			}
	
			public static void OnTimeout(GetGuildPartyReceiveInfoArg oArg)
			{
			}
	}
}
