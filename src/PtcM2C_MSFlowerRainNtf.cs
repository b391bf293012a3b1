/*
 * A flower rain notification. The ReceiveFlowerData payload is decoded, and Process passes it to
 * XFlowerReplyDocument.OnShowFlowerRain.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_MSFlowerRainNtf : Protocol
	{
		public PtcM2C_MSFlowerRainNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 11986;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReceiveFlowerData>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<ReceiveFlowerData>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_MSFlowerRainNtf.Process(this);
		}

		public ReceiveFlowerData Data = new ReceiveFlowerData();
	}

	class Process_PtcM2C_MSFlowerRainNtf
	{
		public static void Process(PtcM2C_MSFlowerRainNtf roPtc)
		{
			// PtcM2C_MSReceiveFlowerNtf uses the same payload type but calls OnReceiveFlower
			// instead.
			XDocuments.GetSpecificDocument<XFlowerReplyDocument>(XFlowerReplyDocument.uuID).OnShowFlowerRain(roPtc.Data);
		}
	}
}
