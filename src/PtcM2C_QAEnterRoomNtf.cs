/*
 * Wraps the voice Q&A enter-room notification. DeSerialize replaces Data with a protobuf-net
 * decode of the stream. Process then passes this object to its handler, which appends Data to the
 * Q&A document's list.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_QAEnterRoomNtf : Protocol
	{

		public TALNEVEX.QAEnterRoomNtf Data = new TALNEVEX.QAEnterRoomNtf();

		public PtcM2C_QAEnterRoomNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 38488u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.QAEnterRoomNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.QAEnterRoomNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_QAEnterRoomNtf.Process(this);
		}
	}
}
