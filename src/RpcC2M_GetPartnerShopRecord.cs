/*
 * Requests partner-shop records and hands the decoded result to
 * XPartnerDocument.OnGetShopRecordBack. Process runs the base Rpc step first, then OnReply. The
 * request argument is not passed to the document.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_RpcC2M_GetPartnerShopRecord
	{
		public static void OnReply(TALNEVEX.GetPartnerShopRecordArg oArg ,TALNEVEX.GetPartnerShopRecordRes oRes)
		{
            // The document is reached through the static XPartnerDocument.Doc member rather than
            // XDocuments.GetSpecificDocument, and oRes is forwarded unchecked.
            XPartnerDocument.Doc.OnGetShopRecordBack(oRes);
		}
		public static void OnTimeout(TALNEVEX.GetPartnerShopRecordArg oArg)
		{
		}
	}
	internal class RpcC2M_GetPartnerShopRecord : Rpc
	{
		public TALNEVEX.GetPartnerShopRecordArg oArg = new TALNEVEX.GetPartnerShopRecordArg();
		/// <summary>
		/// Null until DeSerialize assigns it.
		/// </summary>
		public TALNEVEX.GetPartnerShopRecordRes oRes;
		public override uint GetRpcType(){return 56970u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetPartnerShopRecordArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetPartnerShopRecordRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetPartnerShopRecord.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetPartnerShopRecord.OnTimeout(oArg);
		}
	}
}
