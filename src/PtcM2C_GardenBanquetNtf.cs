/*
 * Holds one GardenBanquetNtf message in Data and reads or writes it with protobuf-net; Process
 * passes the whole instance to Process_PtcM2C_GardenBanquetNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_GardenBanquetNtf : Protocol
	{
		public GardenBanquetNtf Data = new GardenBanquetNtf();

		public override uint GetProtoType()
		{
			return 47131u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GardenBanquetNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<GardenBanquetNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GardenBanquetNtf.Process(this);
		}
	}
}
