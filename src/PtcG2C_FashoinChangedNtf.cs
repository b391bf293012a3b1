/*
 * Carries a fashion-change notice as a protobuf message. DeSerialize replaces Data with the
 * decoded payload, and Process then hands this object to its handler, which reads Data.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class PtcG2C_FashoinChangedNtf : Protocol
	{
		public TALNEVEX.FashionChangedData Data = new TALNEVEX.FashionChangedData();

		public override uint GetProtoType()
		{
			return 12350U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.FashionChangedData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.FashionChangedData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_FashoinChangedNtf.Process(this);
		}
	}
}
