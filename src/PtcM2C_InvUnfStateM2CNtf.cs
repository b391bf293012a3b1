/*
 * Holds one InvUnfStateM2CNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_InvUnfStateM2CNtf : Protocol
	{
		public InvUnfStateM2CNtf Data = new InvUnfStateM2CNtf();

		public override uint GetProtoType()
		{
			return 49114u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<InvUnfStateM2CNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<InvUnfStateM2CNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
