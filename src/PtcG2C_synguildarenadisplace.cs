/*
 * Holds one synguildarenadisplace message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_synguildarenadisplace : Protocol
	{
		public synguildarenadisplace Data = new synguildarenadisplace();

		public override uint GetProtoType()
		{
			return 49108u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<synguildarenadisplace>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<synguildarenadisplace>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
