/*
 * Encodes and decodes a RewardChangedNtf with protobuf-net under type code 49076; Process does
 * nothing, so only Data reflects received messages.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_RewardChangedNtf : Protocol
	{
		/// <summary>
		/// Public and pre-created, so callers can set fields before Serialize.
		/// </summary>
		public RewardChangedNtf Data = new RewardChangedNtf();

		public override uint GetProtoType()
		{
			return 49076u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RewardChangedNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<RewardChangedNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
