/*
 * Decodes a GardenBanquetNtf into Data through DeSerialize. Process delegates to
 * Process_PtcG2C_GardenBanquetNtf.Process with this object, which keeps the handling logic out of
 * the message class.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GardenBanquetNtf : Protocol
	{
		public GardenBanquetNtf Data = new GardenBanquetNtf();

		public override uint GetProtoType()
		{
			return 47130u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GardenBanquetNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GardenBanquetNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GardenBanquetNtf.Process(this);
		}
	}
}
