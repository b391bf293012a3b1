/*
 * Handles DeathNotify messages. Data begins as an empty instance, and protobuf-net fills it from
 * the stream or writes it out. Process has an empty body, so the decoded result is not used.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_DeathNotify : Protocol
	{
		public DeathNotify Data = new DeathNotify();

		public override uint GetProtoType()
		{
			return 49013u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DeathNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<DeathNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
