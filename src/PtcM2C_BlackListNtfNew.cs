/*
 * Holds one BlackListNtfNew message in Data and reads or writes it with protobuf-net; Process does
 * nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_BlackListNtfNew : Protocol
	{
		public BlackListNtfNew Data = new BlackListNtfNew();

		public override uint GetProtoType()
		{
			return 49110u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<BlackListNtfNew>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<BlackListNtfNew>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
