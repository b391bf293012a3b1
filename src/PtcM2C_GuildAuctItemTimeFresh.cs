/*
 * Holds one GuildAuctItemTimeFresh message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_GuildAuctItemTimeFresh : Protocol
	{
		public GuildAuctItemTimeFresh Data = new GuildAuctItemTimeFresh();

		public override uint GetProtoType()
		{
			return 49111u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildAuctItemTimeFresh>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object, so references to the previous Data keep the old
			// values.
			this.Data = Serializer.Deserialize<GuildAuctItemTimeFresh>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
