/*
 * Holds two welfare calls. The growth fund reply goes, together with its request, to
 * XWelfareDocument.OnGetGrowthFundAward without any check in this file. The VIP gift reply is
 * checked here: a non-success errcode is shown as a system tip and stops processing. On success,
 * XRechargeDocument is told which vipLevel was bought, a value taken from the request rather than
 * the reply.
 */
using TALNEVEX;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	internal class RpcC2G_GrowthFundAward : Rpc
	{
		public TALNEVEX.GrowthFundAwardArg oArg = new TALNEVEX.GrowthFundAwardArg();

		/// <summary>
		/// Starts as an empty result, so OnReply receives a non-null object even before DeSerialize
		/// replaces it.
		/// </summary>
		public TALNEVEX.GrowthFundAwardRes oRes = new TALNEVEX.GrowthFundAwardRes();
		public RpcC2G_GrowthFundAward()
		{
		}
		public override uint GetRpcType()
		{
			return 43548u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GrowthFundAwardArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.GrowthFundAwardRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GrowthFundAward.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GrowthFundAward.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_GrowthFundAward
	{
		public static void OnReply(TALNEVEX.GrowthFundAwardArg oArg, TALNEVEX.GrowthFundAwardRes oRes)
		{
			XWelfareDocument specificDocument = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
			// Both request and reply are passed on, so the document can read the requested award
			// from oArg.
			specificDocument.OnGetGrowthFundAward(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.GrowthFundAwardArg oArg)
		{
		}
	}
	internal class RpcC2G_BuyVipLevelGift : Rpc
	{
		public TALNEVEX.BuyVipLevelGiftArg oArg = new TALNEVEX.BuyVipLevelGiftArg();

		public TALNEVEX.BuyVipLevelGiftRes oRes = new TALNEVEX.BuyVipLevelGiftRes();
		public RpcC2G_BuyVipLevelGift()
		{
		}
		public override uint GetRpcType()
		{
			return 52536u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.BuyVipLevelGiftArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.BuyVipLevelGiftRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_BuyVipLevelGift.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BuyVipLevelGift.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2G_BuyVipLevelGift
	{
		public static void OnReply(TALNEVEX.BuyVipLevelGiftArg oArg, TALNEVEX.BuyVipLevelGiftRes oRes)
		{
			// errcode is read without a null check; oRes starts as an empty object and is replaced
			// only by DeSerialize.
			if (oRes.errcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errcode, "fece00");
				return;
			}
			XRechargeDocument specificDocument = XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID);
			// The level comes from the request; for example, a successful reply to a request with
			// vipLevel 5 calls OnGetVIPGift(5).
			specificDocument.OnGetVIPGift(oArg.vipLevel);
		}
		public static void OnTimeout(TALNEVEX.BuyVipLevelGiftArg oArg)
		{
		}
	}
}
