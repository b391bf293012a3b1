/*
 * Serialises a PvpBattleBeginNtf with protobuf-net under type code 49066; incoming messages
 * replace Data and Process does nothing further.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PvpBattleBeginNtf : Protocol
	{
		public PvpBattleBeginNtf Data = new PvpBattleBeginNtf();

		public override uint GetProtoType()
		{
			return 49066u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PvpBattleBeginNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Builds a new object each call, so earlier references to Data are not updated.
			this.Data = Serializer.Deserialize<PvpBattleBeginNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
