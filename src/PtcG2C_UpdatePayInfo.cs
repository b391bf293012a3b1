/*
 * Holds one UpdatePayInfo message in Data and reads or writes it with protobuf-net; Process does
 * nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_UpdatePayInfo : Protocol
	{
		public UpdatePayInfo Data = new UpdatePayInfo();

		public override uint GetProtoType()
		{
			return 49100u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UpdatePayInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<UpdatePayInfo>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
