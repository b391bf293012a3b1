/*
 * Holds one SynGuildArenaBattleInfoNew message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_SynGuildArenaBattleInfoNew : Protocol
	{
		public SynGuildArenaBattleInfoNew Data = new SynGuildArenaBattleInfoNew();

		public override uint GetProtoType()
		{
			return 49129u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SynGuildArenaBattleInfoNew>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object, so references to the previous Data keep the old
			// values.
			this.Data = Serializer.Deserialize<SynGuildArenaBattleInfoNew>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
