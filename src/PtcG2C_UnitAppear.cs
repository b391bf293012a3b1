/*
 * Pairs type code 49097 with a UnitAppear payload converted by protobuf-net; decoding fills Data
 * and Process does nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_UnitAppear : Protocol
	{
		public UnitAppear Data = new UnitAppear();

		public override uint GetProtoType()
		{
			return 49097u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UnitAppear>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Reads to the end of the stream, treating every remaining byte as part of this
			// message.
			this.Data = Serializer.Deserialize<UnitAppear>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
