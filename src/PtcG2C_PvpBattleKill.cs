/*
 * Moves a PvpBattleKill payload between a MemoryStream and Data with protobuf-net for type code
 * 49068; Process performs no work.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PvpBattleKill : Protocol
	{
		public PvpBattleKill Data = new PvpBattleKill();

		public override uint GetProtoType()
		{
			return 49068u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PvpBattleKill>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads everything left in the stream as this message's fields.
			this.Data = Serializer.Deserialize<PvpBattleKill>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
