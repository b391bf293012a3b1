/*
 * Holds one TreasuresInfoNtf message in Data and reads or writes it with protobuf-net; Process
 * passes the whole instance to Process_PtcM2C_TreasuresInfoNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_TreasuresInfoNtf : Protocol
	{
		public TreasuresInfoNtf Data = new TreasuresInfoNtf();

		public override uint GetProtoType()
		{
			return 2869u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TreasuresInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<TreasuresInfoNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_TreasuresInfoNtf.Process(this);
		}
	}
}
