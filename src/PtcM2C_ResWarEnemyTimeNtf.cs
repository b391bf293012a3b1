/*
 * Wraps a ResWarEnemyTime payload with protobuf-net serialization and hands processing to the
 * handler that zeroes the guild mine explore time in the hall.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_ResWarEnemyTimeNtf : Protocol
	{
		public ResWarEnemyTime Data = new ResWarEnemyTime();

		public override uint GetProtoType()
		{
			return 48125u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<ResWarEnemyTime>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_ResWarEnemyTimeNtf.Process(this);
		}
	}
}
