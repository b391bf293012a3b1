/*
 * Message class for a NoticeGuildBossEnd payload: it returns a fixed type number, encodes and
 * decodes Data with protobuf-net, and on Process passes itself to
 * Process_PtcG2C_NoticeGuildBossEnd.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_NoticeGuildBossEnd : Protocol
	{
		public TALNEVEX.NoticeGuildBossEnd Data = new TALNEVEX.NoticeGuildBossEnd();

		public override uint GetProtoType()
		{
			return 34184u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeGuildBossEnd>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize creates a new object, which takes the place of the default Data.
			this.Data = Serializer.Deserialize<TALNEVEX.NoticeGuildBossEnd>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_NoticeGuildBossEnd.Process(this);
		}
	}
}
