/*
 * Buys a recommended gift and reports the outcome. The request serializes oArg, and on reply
 * Process passes oArg and the deserialized oRes to OnReply. On success the tutorial manager
 * singleton receives the original request arguments. Any other result code is shown as an error
 * code, and timeouts do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
	/// <summary>
	/// 购买推荐礼包
	/// </summary>
	class RpcC2G_BuyTutorialGift : Rpc
	{
		public BuyTutorialGiftRes oRes = null;
	
		public BuyTutorialGiftArg oArg = new BuyTutorialGiftArg();
	
		public RpcC2G_BuyTutorialGift()
		{
		}
	
		override public uint GetRpcType()
		{
			return 46208;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<BuyTutorialGiftArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<BuyTutorialGiftRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_BuyTutorialGift.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_BuyTutorialGift.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_BuyTutorialGift.OnReply, Process_RpcC2G_BuyTutorialGift.OnTimeout
	class Process_RpcC2G_BuyTutorialGift
	{
			public static void OnReply(BuyTutorialGiftArg oArg, BuyTutorialGiftRes oRes)
			{
				// Only oRes.result is read from the reply; no other reply field is used on either
				// branch.
				if (oRes.result == ErrorCode.ERR_SUCCESS)
				{
					// The manager gets oArg, the request that was sent, rather than anything from
					// the reply.
					XSingleton<XTutorialMgr>.singleton.OnBuySuccess(oArg);
				}
				else
				{
					// Every non-success code, including an invalid request, goes through the same
					// error-code display.
					UiUtility.singleton.ShowErrorCode(oRes.result);
				}
			}
	
			public static void OnTimeout(BuyTutorialGiftArg oArg)
			{
			}
	}
}
