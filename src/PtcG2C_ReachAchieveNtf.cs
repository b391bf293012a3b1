/*
 * Binds type code 49070 to a ReachAchieveNtf, which protobuf-net writes and reads; Process leaves
 * the decoded message untouched.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReachAchieveNtf : Protocol
	{
		public ReachAchieveNtf Data = new ReachAchieveNtf();

		public override uint GetProtoType()
		{
			return 49070u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReachAchieveNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Swaps in a fresh instance rather than merging into the current Data.
			this.Data = Serializer.Deserialize<ReachAchieveNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
