/*
 * Holds one LargeRoomLoginParamNtf message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_LargeRoomLoginParamNtf : Protocol
	{
		public LargeRoomLoginParamNtf Data = new LargeRoomLoginParamNtf();

		public override uint GetProtoType()
		{
			return 49116u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LargeRoomLoginParamNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object, so references to the previous Data keep the old
			// values.
			this.Data = Serializer.Deserialize<LargeRoomLoginParamNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
