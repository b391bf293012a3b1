/*
 * Wraps a CrossGvgStateNtf payload as a protocol message, encoded with protobuf-net and dispatched
 * to Process_PtcM2C_CrossGvgStateNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcM2C_CrossGvgStateNtf : Protocol
	{
		public CrossGvgStateNtf Data = new CrossGvgStateNtf();
		public override uint GetProtoType()
		{
			return 0x63E5;//25573;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<CrossGvgStateNtf>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// Data is swapped for the decoded object, whose state field the handler then reads.
			Data = Serializer.Deserialize<CrossGvgStateNtf>(_stream);
		}

		public override void Process()
		{
			Process_PtcM2C_CrossGvgStateNtf.Process(this);
		}
	}
}
