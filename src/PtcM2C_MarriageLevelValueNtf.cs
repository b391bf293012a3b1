/*
 * Wraps MarriageLevelValueNtfData as a protocol message. protobuf-net encodes Data, and Process
 * forwards this instance to Process_PtcM2C_MarriageLevelValueNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcM2C_MarriageLevelValueNtf : Protocol
	{
		public MarriageLevelValueNtfData Data = new MarriageLevelValueNtfData();
		public override uint GetProtoType()
		{
			return 0x5fd7;//24535;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<MarriageLevelValueNtfData>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// The whole decoded object replaces Data and is later passed on unchanged to
			// XWeddingDocument.
			Data = Serializer.Deserialize<MarriageLevelValueNtfData>(_stream);
		}

		public override void Process()
		{
			Process_PtcM2C_MarriageLevelValueNtf.Process(this);
		}
	}
}
