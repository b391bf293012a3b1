/*
 * Sends an order-creation request and routes the outcome to the recharge document. Serialize
 * writes oArg with protobuf and DeSerialize replaces oRes from the reply stream. Process then
 * calls base.Process and hands both objects to the static OnReply. OnTimeout passes only oArg, and
 * the recharge singleton is told that the order timed out.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 生成订单请求
	/// </summary>
	class RpcC2M_CreateOrder : Rpc
	{
		/// <summary>
		/// Stays null until DeSerialize assigns it, which is why OnReply checks for null before
		/// using it.
		/// </summary>
		public CreateOrderRes oRes = null;
	
		public CreateOrderArg oArg = new CreateOrderArg();
	
		public RpcC2M_CreateOrder()
		{
		}
	
		override public uint GetRpcType()
		{
			// Returns the same constant for every instance, whatever oArg holds.
			return 50797;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<CreateOrderArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<CreateOrderRes>(stream);
		}
	
		override public void Process()
		{
			// base.Process runs before the reply handler on every reply.
			base.Process();
			Process_RpcC2M_CreateOrder.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2M_CreateOrder.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2M_CreateOrder.OnReply, Process_RpcC2M_CreateOrder.OnTimeout
	class Process_RpcC2M_CreateOrder
	{
			public static void OnReply(CreateOrderArg oArg, CreateOrderRes oRes)
			{
				// A missing reply shows the generic ERR_FAILED code and returns before the
				// recharge document is looked up.
				if (oRes == null)
				{
					UiUtility.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
					return;
				}
				XRechargeDocument rechargeDocument = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
				// Receives the original request together with the reply, so the document sees both
				// what was sent and what came back.
				rechargeDocument.OnXIAPCreateOrder(oArg, oRes);
			}
	
			public static void OnTimeout(CreateOrderArg oArg)
			{
				XRechargeDocument.singleton.OnXIAPCreateOrderTimeOut();
			}
	}
}
