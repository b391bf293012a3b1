/*
 * A notification that a flower was received. The ReceiveFlowerData payload is decoded and passed
 * whole to XFlowerReplyDocument.OnReceiveFlower.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_MSReceiveFlowerNtf : Protocol
	{
		public PtcM2C_MSReceiveFlowerNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 16969;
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
			Process_PtcM2C_MSReceiveFlowerNtf.Process(this);
		}

		public ReceiveFlowerData Data = new ReceiveFlowerData();
	}

	class Process_PtcM2C_MSReceiveFlowerNtf
	{
		public static void Process(PtcM2C_MSReceiveFlowerNtf roPtc)
		{
			// Both flower notifications go to the document fetched by XFlowerReplyDocument.uuID,
			// each through its own entry point.
			XDocuments.GetSpecificDocument<XFlowerReplyDocument>(XFlowerReplyDocument.uuID).OnReceiveFlower(roPtc.Data);
		}
	}
}
