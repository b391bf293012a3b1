/*
 * Wraps a NoticeGuildTerrall payload with protobuf-net serialization; processing forwards to the
 * handler that stores its num on the guild territory document.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_NoticeGuildTerrall : Protocol
	{
		public NoticeGuildTerrall Data = new NoticeGuildTerrall();

		public override uint GetProtoType()
		{
			return 7704u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NoticeGuildTerrall>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Data is replaced, not merged, so fields missing from the stream take their
			// protobuf-net defaults.
			Data = Serializer.Deserialize<NoticeGuildTerrall>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildTerrall.Process(this);
		}
	}
}
