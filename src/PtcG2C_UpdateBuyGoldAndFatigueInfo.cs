/*
 * Encodes and decodes an UpdateBuyGoldAndFatigueInfo through protobuf-net under type code 49099;
 * decoded values remain in Data since Process is empty.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_UpdateBuyGoldAndFatigueInfo : Protocol
	{
		/// <summary>
		/// The default instance gives Serialize an object to write before any DeSerialize.
		/// </summary>
		public UpdateBuyGoldAndFatigueInfo Data = new UpdateBuyGoldAndFatigueInfo();

		public override uint GetProtoType()
		{
			return 49099u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UpdateBuyGoldAndFatigueInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<UpdateBuyGoldAndFatigueInfo>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
