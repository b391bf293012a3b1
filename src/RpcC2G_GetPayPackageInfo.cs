/*
 * Requests cumulative recharge information and forwards it to the welfare document. The request
 * serializes oArg, and on reply Process passes oArg and the deserialized oRes to OnReply. OnReply
 * looks up the welfare document by uuID and hands it both objects without examining them. Timeouts
 * are ignored.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 获取累计充值信息
	/// </summary>
	class RpcC2G_GetPayPackageInfo : Rpc
	{
		public GetPayPackageInfoRes oRes = null;
	
		/// <summary>
		/// Set up by the caller before sending; Serialize writes it with protobuf.
		/// </summary>
		public GetPayPackageInfoArg oArg = new GetPayPackageInfoArg();
	
		public RpcC2G_GetPayPackageInfo()
		{
		}
	
		override public uint GetRpcType()
		{
			return 21589;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetPayPackageInfoArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetPayPackageInfoRes>(stream);
		}
	
		override public void Process()
		{
			// Called before OnReply so the base handling always precedes the document update.
			base.Process();
			Process_RpcC2G_GetPayPackageInfo.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetPayPackageInfo.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetPayPackageInfo.OnReply, Process_RpcC2G_GetPayPackageInfo.OnTimeout
	class Process_RpcC2G_GetPayPackageInfo
	{
			public static void OnReply(GetPayPackageInfoArg oArg, GetPayPackageInfoRes oRes)
			{
				XWelfareDocument welfareDoc = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
				// The result code is not checked here; the welfare document receives every reply
				// as deserialized.
				welfareDoc.OnGetPayPackageInfo(oArg, oRes);
			}
	
			public static void OnTimeout(GetPayPackageInfoArg oArg)
			{
			}
	}
}
