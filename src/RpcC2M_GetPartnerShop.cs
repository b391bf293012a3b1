/*
 * Requests the partner-shop goods list. On reply, Process runs the base Rpc step and passes oArg
 * and oRes to XNormalShopDocument.OnGetGoodsList, the same document that handles partner-shop
 * purchases.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_RpcC2M_GetPartnerShop
	{
		public static void OnReply(TALNEVEX.GetPartnerShopArg oArg ,TALNEVEX.GetPartnerShopRes oRes)
		{
            // The result is forwarded without inspection, so handling any error in it is up to
            // OnGetGoodsList.
            XDocuments.GetSpecificDocument<XNormalShopDocument>(XNormalShopDocument.uuID).OnGetGoodsList(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.GetPartnerShopArg oArg)
		{
		}
	}
	internal class RpcC2M_GetPartnerShop : Rpc
	{
		public TALNEVEX.GetPartnerShopArg oArg = new TALNEVEX.GetPartnerShopArg();
		public TALNEVEX.GetPartnerShopRes oRes;
		public override uint GetRpcType(){return 46131u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetPartnerShopArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// oRes is assigned here for the first time; it is null until a reply has been decoded.
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetPartnerShopRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetPartnerShop.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetPartnerShop.OnTimeout(oArg);
		}
	}
}
