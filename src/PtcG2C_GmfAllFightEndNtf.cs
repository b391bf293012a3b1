/*
 * Message class for a GmfAllFightEnd payload: it returns a fixed type number, encodes and decodes
 * Data with protobuf-net, and its Process hands itself to Process_PtcG2C_GmfAllFightEndNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_GmfAllFightEndNtf : Protocol
	{
		public TALNEVEX.GmfAllFightEnd Data = new TALNEVEX.GmfAllFightEnd();

		public override uint GetProtoType()
		{
			return 42921u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GmfAllFightEnd>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize builds a new object, so Data is replaced, not filled in.
			this.Data = Serializer.Deserialize<TALNEVEX.GmfAllFightEnd>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GmfAllFightEndNtf.Process(this);
		}
	}
}
