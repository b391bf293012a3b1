/*
 * Moves a UnitDisappear between a MemoryStream and Data with protobuf-net for type code 49098;
 * Process ignores the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_UnitDisappear : Protocol
	{
		public UnitDisappear Data = new UnitDisappear();

		public override uint GetProtoType()
		{
			return 49098u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UnitDisappear>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a freshly built object rather than updating it in place.
			this.Data = Serializer.Deserialize<UnitDisappear>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
