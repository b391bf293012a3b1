/*
 * Message class for a SynGuildArenaFightUnit payload: it returns a fixed type number, encodes and
 * decodes Data with protobuf-net, and its Process forwards itself to
 * Process_PtcG2C_SynGuildArenaFightUnit.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_SynGuildArenaFightUnit : Protocol
	{
		public TALNEVEX.SynGuildArenaFightUnit Data = new TALNEVEX.SynGuildArenaFightUnit();

		public override uint GetProtoType()
		{
			return 59912u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SynGuildArenaFightUnit>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with the new decoded object, so earlier references still point to the
			// old payload.
			this.Data = Serializer.Deserialize<TALNEVEX.SynGuildArenaFightUnit>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_SynGuildArenaFightUnit.Process(this);
		}
	}
}
