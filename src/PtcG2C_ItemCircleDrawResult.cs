/*
 * Carries an ItemCircleDrawResult in Data and converts it with protobuf-net in both directions.
 * GetProtoType names the id, and the empty Process leaves the result unread.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ItemCircleDrawResult : Protocol
	{
		public ItemCircleDrawResult Data = new ItemCircleDrawResult();

		public override uint GetProtoType()
		{
			return 49039u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ItemCircleDrawResult>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ItemCircleDrawResult>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
