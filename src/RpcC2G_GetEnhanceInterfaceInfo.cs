/*
 * Fetches enhancement interface data and forwards the whole reply to the enhance document. Process
 * runs base.Process and then OnReply. OnReply looks up the document by its uuID and passes oRes on
 * as received. oArg is not read on reply, and timeouts are ignored.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 获取强化界面
	/// </summary>
	class RpcC2G_GetEnhanceInterfaceInfo : Rpc
	{
		public GetEnhanceInterfaceInfoRes oRes = null;
	
		/// <summary>
		/// Filled by the caller before sending; Serialize writes it as is.
		/// </summary>
		public GetEnhanceInterfaceInfoArg oArg = new GetEnhanceInterfaceInfoArg();
	
		public RpcC2G_GetEnhanceInterfaceInfo()
		{
		}
	
		override public uint GetRpcType()
		{
			return 401;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetEnhanceInterfaceInfoArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetEnhanceInterfaceInfoRes>(stream);
		}
	
		override public void Process()
		{
			// base.Process comes first, then the document update.
			base.Process();
			Process_RpcC2G_GetEnhanceInterfaceInfo.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetEnhanceInterfaceInfo.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetEnhanceInterfaceInfo.OnReply, Process_RpcC2G_GetEnhanceInterfaceInfo.OnTimeout
	class Process_RpcC2G_GetEnhanceInterfaceInfo
	{
			public static void OnReply(GetEnhanceInterfaceInfoArg oArg, GetEnhanceInterfaceInfoRes oRes)
			{
				// The document is looked up on each reply instead of being held in a field.
				XEnhanceDocument enhnaceDoc = XDocuments.GetSpecificDocument<XEnhanceDocument>(XEnhanceDocument.uuID);
				// This handler does no checks of its own; the result code and contents of oRes are
				// passed on unexamined.
				enhnaceDoc.OnGetEnhanceInterfaceInfo(oRes);
			}
	
			public static void OnTimeout(GetEnhanceInterfaceInfoArg oArg)
			{
			}
	}
}
