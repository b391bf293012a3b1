/*
 * Wraps an UpdateGuildArenaState payload: it reports a fixed type number, encodes and decodes Data
 * with protobuf-net, and on Process passes itself to Process_PtcG2C_UpdateGuildArenaState.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_UpdateGuildArenaState : Protocol
	{
		public TALNEVEX.UpdateGuildArenaState Data = new TALNEVEX.UpdateGuildArenaState();

		public override uint GetProtoType()
		{
			return 21909u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.UpdateGuildArenaState>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize builds a fresh instance, which then replaces Data.
			this.Data = Serializer.Deserialize<TALNEVEX.UpdateGuildArenaState>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_UpdateGuildArenaState.Process(this);
		}
	}
}
