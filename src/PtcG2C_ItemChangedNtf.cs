/*
 * Receives an ItemChangedNtf. DeSerialize decodes it into Data, and Process passes the whole
 * message to ChangeItems on the static XBagDocument.BagDoc, which handles all the item updates.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ItemChangedNtf : Protocol
	{
		public ItemChangedNtf Data = new ItemChangedNtf();

		public override uint GetProtoType()
		{
			return 49038u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ItemChangedNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ItemChangedNtf>(stream);
		}

		public override void Process()
		{
			XBagDocument.BagDoc.ChangeItems(this.Data);
		}
	}
}
