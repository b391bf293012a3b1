/*
 * Message class for a GuildBossTimeOut payload: it returns a fixed type number, encodes and
 * decodes Data with protobuf-net, and its Process forwards itself to
 * Process_PtcG2C_GuildBossTimeOut.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_GuildBossTimeOut : Protocol
	{
		public TALNEVEX.GuildBossTimeOut Data = new TALNEVEX.GuildBossTimeOut();

		public override uint GetProtoType()
		{
			return 56816u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildBossTimeOut>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Data is replaced by the freshly decoded object.
			this.Data = Serializer.Deserialize<TALNEVEX.GuildBossTimeOut>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GuildBossTimeOut.Process(this);
		}
	}
}
