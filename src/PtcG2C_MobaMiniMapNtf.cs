/*
 * Wraps a MobaMiniMapNtf for protobuf-net encoding and decoding under type code 49051; received
 * messages are decoded into Data and then ignored by Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaMiniMapNtf : Protocol
	{
		/// <summary>
		/// Pre-filled so Serialize has an object to write even before any DeSerialize call.
		/// </summary>
		public MobaMiniMapNtf Data = new MobaMiniMapNtf();

		public override uint GetProtoType()
		{
			return 49051u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MobaMiniMapNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<MobaMiniMapNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
