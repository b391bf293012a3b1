/*
 * Wraps a SynGuildArenaBattleInfo payload: it reports a fixed type number, encodes and decodes
 * Data with protobuf-net, and its Process hands itself to Process_PtcG2C_SynGuildArenaBattleInfo.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_SynGuildArenaBattleInfo : Protocol
	{
		public TALNEVEX.SynGuildArenaBattleInfo Data = new TALNEVEX.SynGuildArenaBattleInfo();

		public override uint GetProtoType()
		{
			return 1906u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SynGuildArenaBattleInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The decoded object replaces Data, so earlier references keep the old payload.
			this.Data = Serializer.Deserialize<TALNEVEX.SynGuildArenaBattleInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_SynGuildArenaBattleInfo.Process(this);
		}
	}
}
