/*
 * Holds one LoginChallenge message in Data and reads or writes it with protobuf-net; Process does
 * nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcT2C_LoginChallenge : Protocol
	{
		public LoginChallenge Data = new LoginChallenge();

		public override uint GetProtoType()
		{
			return 49136u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LoginChallenge>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<LoginChallenge>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
