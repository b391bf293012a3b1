/*
 * Wraps the queue-check result notification. DeSerialize decodes Data from the stream with
 * protobuf-net. Process then passes this object to the handler, which branches on Data.errorcode,
 * so the decode must come first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcN2C_CheckQueuingNtf : Protocol
	{

		public TALNEVEX.CheckQueuingNtf Data = new TALNEVEX.CheckQueuingNtf();

		public PtcN2C_CheckQueuingNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 25553u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CheckQueuingNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.CheckQueuingNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcN2C_CheckQueuingNtf.Process(this);
		}
	}
}
