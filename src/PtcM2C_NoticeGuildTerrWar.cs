/*
 * Wraps a NoticeGuildTerrWar payload with protobuf-net serialization and routes processing to the
 * handler that resets the territory count and picks the territory style.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_NoticeGuildTerrWar : Protocol
	{
		public NoticeGuildTerrWar Data = new NoticeGuildTerrWar();

		public override uint GetProtoType()
		{
			return 17274u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NoticeGuildTerrWar>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data; its isbegin flag is what the handler reads.
			Data = Serializer.Deserialize<NoticeGuildTerrWar>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildTerrWar.Process(this);
		}
	}
}
