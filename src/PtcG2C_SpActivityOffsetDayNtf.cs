/*
 * Serialises a SpActivityOffsetDayNtf with protobuf-net for type code 49088; decoded messages
 * replace Data and Process does nothing with them.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SpActivityOffsetDayNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty instance so Serialize works before any DeSerialize call.
		/// </summary>
		public SpActivityOffsetDayNtf Data = new SpActivityOffsetDayNtf();

		public override uint GetProtoType()
		{
			return 49088u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SpActivityOffsetDayNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SpActivityOffsetDayNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
