/*
 * Serialises a NewGuildBonusNtf with protobuf-net for type code 49054; incoming copies are decoded
 * into Data but Process leaves them untouched.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NewGuildBonusNtf : Protocol
	{
		/// <summary>
		/// Created at construction, letting an outgoing Serialize run without a prior read.
		/// </summary>
		public NewGuildBonusNtf Data = new NewGuildBonusNtf();

		public override uint GetProtoType()
		{
			return 49054u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NewGuildBonusNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<NewGuildBonusNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
