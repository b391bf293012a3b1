/*
 * Holds one TreasuresChestNtf message in Data and reads or writes it with protobuf-net; Process
 * passes the whole instance to Process_PtcM2C_TreasuresChestNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_TreasuresChestNtf : Protocol
	{
		public TreasuresChestNtf Data = new TreasuresChestNtf();

		public override uint GetProtoType()
		{
			return 2868u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TreasuresChestNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<TreasuresChestNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_TreasuresChestNtf.Process(this);
		}
	}
}
