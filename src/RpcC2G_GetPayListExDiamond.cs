/*
 * Requests the extra-diamond information for the recharge list. oArg and oRes pass through
 * protobuf in Serialize and DeSerialize. On reply, OnReply resolves the recharge document by uuID
 * and gives it both the request and the reply. No result code or null check happens in this
 * handler, and timeouts do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 获取充值列表的额外钻石信息
	/// </summary>
	class RpcC2G_GetPayListExDiamond : Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns it from the reply stream.
		/// </summary>
		public GetPayListExDiamondRes oRes = null;
	
		public GetPayListExDiamondArg oArg = new GetPayListExDiamondArg();
	
		public RpcC2G_GetPayListExDiamond()
		{
		}
	
		override public uint GetRpcType()
		{
			return 47196;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<GetPayListExDiamondArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<GetPayListExDiamondRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_GetPayListExDiamond.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_GetPayListExDiamond.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_GetPayListExDiamond.OnReply, Process_RpcC2G_GetPayListExDiamond.OnTimeout
	class Process_RpcC2G_GetPayListExDiamond
	{
			public static void OnReply(GetPayListExDiamondArg oArg, GetPayListExDiamondRes oRes)
			{
				// Looked up on every reply through the document registry by uuID.
				XRechargeDocument rechargeDocument = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
				// Passes both objects, so the document receives the request alongside its reply.
				rechargeDocument.OnGetPayListExDiamondInfo(oArg, oRes);
			}
	
			public static void OnTimeout(GetPayListExDiamondArg oArg)
			{
			}
	}
}
