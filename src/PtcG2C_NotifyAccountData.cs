/*
 * Carries a NotifyAccountData payload tagged with type code 49055, encoding and decoding it
 * through protobuf-net; Process has an empty body.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NotifyAccountData : Protocol
	{
		public NotifyAccountData Data = new NotifyAccountData();

		public override uint GetProtoType()
		{
			return 49055u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NotifyAccountData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces the Data reference with the decoded object instead of filling the existing
			// one.
			this.Data = Serializer.Deserialize<NotifyAccountData>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
