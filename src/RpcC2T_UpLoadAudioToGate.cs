/*
 * Uploads recorded audio, using UpLoadAudioReq as the request type and UpLoadAudioRes as the reply
 * type. On reply, OnReply returns silently when the reply is null and reports an invalid request
 * with the handler's class name. A successful reply is passed to the chat voice manager singleton.
 * Other result codes fall through with nothing shown, and timeouts are ignored.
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
	/// 上传录音资源
	/// </summary>
	class RpcC2T_UpLoadAudioToGate : Rpc
	{
		public UpLoadAudioRes oRes = null;
	
		/// <summary>
		/// Written with protobuf when the request is sent; the caller fills it beforehand.
		/// </summary>
		public UpLoadAudioReq oArg = new UpLoadAudioReq();
	
		public RpcC2T_UpLoadAudioToGate()
		{
		}
	
		override public uint GetRpcType()
		{
			return 23176;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<UpLoadAudioReq>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<UpLoadAudioRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2T_UpLoadAudioToGate.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2T_UpLoadAudioToGate.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2T_UpLoadAudioToGate.OnReply, Process_RpcC2T_UpLoadAudioToGate.OnTimeout
	class Process_RpcC2T_UpLoadAudioToGate
	{
			public static void OnReply(UpLoadAudioReq oArg, UpLoadAudioRes oRes)
			{
				// A null reply exits without any user feedback, unlike the create-order handler,
				// which shows an error.
				if (null == oRes)
				{
					return;
				}
	
				if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
				{
					// For this handler the name is "XMainClient.Process_RpcC2T_UpLoadAudioToGate".
					string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
					UiUtility.singleton.OnGetInvalidRequest(name);
				}
				else if (oRes.result == ErrorCode.ERR_SUCCESS)
				{
					// Only success reaches the manager; any code besides success and an invalid
					// request ends the handler with nothing done.
					XSingleton<XChatVoiceMgr>.singleton.UpLoadAudioRes(oRes);
				}
			}
	
			public static void OnTimeout(UpLoadAudioReq oArg)
			{
			}
	}
}
