/*
 * Wraps a SpecialStateNtf payload with protobuf-net serialization and forwards processing to the
 * handler that updates the entity with the matching uid.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_SpecialStateNtf : Protocol
	{
		public SpecialStateNtf Data = new SpecialStateNtf();

		public override uint GetProtoType()
		{
			return 11703u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SpecialStateNtf>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Assigns a new object rather than filling the old one.
			Data = Serializer.Deserialize<SpecialStateNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_SpecialStateNtf.Process(this);
		}
	}
}
