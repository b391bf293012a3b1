/*
 * Wraps a GmfOneBattleEnd payload: it reports a fixed type number, encodes and decodes Data with
 * protobuf-net, and on Process passes itself to Process_PtcG2C_GmfOneBattleEndNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_GmfOneBattleEndNtf : Protocol
	{
		public TALNEVEX.GmfOneBattleEnd Data = new TALNEVEX.GmfOneBattleEnd();

		public override uint GetProtoType()
		{
			return 61740u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GmfOneBattleEnd>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize returns a new instance, which replaces the default Data.
			this.Data = Serializer.Deserialize<TALNEVEX.GmfOneBattleEnd>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GmfOneBattleEndNtf.Process(this);
		}
	}
}
