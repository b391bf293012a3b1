/*
 * Receives a server notice of protocol type 12835, deserialized with protobuf, and passes its
 * goods id and count to the game mall document's buy count update.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;


namespace XMainClient
{
	class PtcG2C_IBShopHasBuyNtf : Protocol
	{
		public TALNEVEX.IBShopHasBuy Data = new TALNEVEX.IBShopHasBuy();
		public override uint GetProtoType()
		{
			return 12835u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.IBShopHasBuy>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_IBShopHasBuyNtf.Process(this);
		}
	}
	class Process_PtcG2C_IBShopHasBuyNtf
	{
		public static void Process(PtcG2C_IBShopHasBuyNtf roPtc)
		{
			// The document is looked up by its uuID on each notice rather than held in a field.
			XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID).UpdateItemBuyCnt(roPtc.Data.goodsid, roPtc.Data.count);
		}
	}
}
