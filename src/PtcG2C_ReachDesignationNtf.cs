/*
 * Serialises a ReachDesignationNtf with protobuf-net under type code 49071; decoding stores the
 * result in Data and Process does nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ReachDesignationNtf : Protocol
	{
		public ReachDesignationNtf Data = new ReachDesignationNtf();

		public override uint GetProtoType()
		{
			return 49071u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes from the current stream position; bytes already before it are kept.
			Serializer.Serialize<ReachDesignationNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ReachDesignationNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
