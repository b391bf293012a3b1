/*
 * Relive notification packet that protobuf-net decodes into Data; Process then hands the packet to
 * its handler class.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class PtcG2C_BigMeleeReliveNtf : Protocol
	{
		public BigMeleeRelive Data = new BigMeleeRelive();

		public override uint GetProtoType()
		{
			return 3358;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Assigns a newly deserialized object in place of the existing Data.
			Data = Serializer.Deserialize<BigMeleeRelive>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_BigMeleeReliveNtf.Process(this);
		}
	}
}
