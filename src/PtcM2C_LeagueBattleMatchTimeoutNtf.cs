/*
 * Holds one LeagueBattleMatchTimeoutNtf message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_LeagueBattleMatchTimeoutNtf : Protocol
	{
		public LeagueBattleMatchTimeoutNtf Data = new LeagueBattleMatchTimeoutNtf();

		public override uint GetProtoType()
		{
			return 49118u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleMatchTimeoutNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object, so references to the previous Data keep the old
			// values.
			this.Data = Serializer.Deserialize<LeagueBattleMatchTimeoutNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
