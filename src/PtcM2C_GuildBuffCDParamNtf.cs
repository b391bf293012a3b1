/*
 * Holds one GuildBuffCDParamNtf message in Data and reads or writes it with protobuf-net; Process
 * does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_GuildBuffCDParamNtf : Protocol
	{
		public GuildBuffCDParamNtf Data = new GuildBuffCDParamNtf();

		public override uint GetProtoType()
		{
			return 49112u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GuildBuffCDParamNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<GuildBuffCDParamNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
