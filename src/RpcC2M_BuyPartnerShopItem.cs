/*
 * Sends a partner-shop purchase request. When the reply arrives, Process runs the base Rpc step
 * and then passes both the sent oArg and the decoded oRes to XNormalShopDocument.OnGetBuy.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_RpcC2M_BuyPartnerShopItem
	{
		public static void OnReply(TALNEVEX.BuyPartnerShopItemArg oArg ,TALNEVEX.BuyPartnerShopItemRes oRes)
		{
            // oRes goes to OnGetBuy unchecked, so any error code in it is left for the document to
            // handle.
            XDocuments.GetSpecificDocument<XNormalShopDocument>(XNormalShopDocument.uuID).OnGetBuy(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.BuyPartnerShopItemArg oArg)
		{
		}
	}
	internal class RpcC2M_BuyPartnerShopItem : Rpc
	{
		public TALNEVEX.BuyPartnerShopItemArg oArg = new TALNEVEX.BuyPartnerShopItemArg();
		/// <summary>
		/// oRes is unset until DeSerialize runs, whereas oArg starts as an empty request that must
		/// be filled in before sending.
		/// </summary>
		public TALNEVEX.BuyPartnerShopItemRes oRes;
		public override uint GetRpcType(){return 14493u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.BuyPartnerShopItemArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.BuyPartnerShopItemRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_BuyPartnerShopItem.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_BuyPartnerShopItem.OnTimeout(oArg);
		}
	}
}
