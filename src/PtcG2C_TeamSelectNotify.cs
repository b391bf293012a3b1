/*
 * Serialises a TeamSelectNotify via protobuf-net under type code 49094; incoming messages are
 * decoded into Data, which Process never reads.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_TeamSelectNotify : Protocol
	{
		public TeamSelectNotify Data = new TeamSelectNotify();

		public override uint GetProtoType()
		{
			return 49094u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TeamSelectNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Consumes all remaining bytes of the stream as this message.
			this.Data = Serializer.Deserialize<TeamSelectNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
