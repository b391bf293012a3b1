/*
 * Wraps a WorldBossStateNtf payload: it reports a fixed type number, encodes and decodes Data with
 * protobuf-net, and its Process hands itself to Process_PtcG2C_WorldBossStateNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WorldBossStateNtf : Protocol
	{
		public TALNEVEX.WorldBossStateNtf Data = new TALNEVEX.WorldBossStateNtf();

		public override uint GetProtoType()
		{
			return 5473u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WorldBossStateNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize returns a new object, which replaces the default Data.
			this.Data = Serializer.Deserialize<TALNEVEX.WorldBossStateNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WorldBossStateNtf.Process(this);
		}
	}
}
