/*
 * Encodes and decodes a MobaRoleChangeNtf with protobuf-net for the message type numbered 49052;
 * Process is empty, so decoding only refreshes Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaRoleChangeNtf : Protocol
	{
		public MobaRoleChangeNtf Data = new MobaRoleChangeNtf();

		public override uint GetProtoType()
		{
			return 49052u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes at the stream's current position; callers own positioning and resetting the
			// stream.
			Serializer.Serialize<MobaRoleChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<MobaRoleChangeNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
