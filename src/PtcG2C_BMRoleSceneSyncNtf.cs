/*
 * Role-scene sync packet: protobuf-net serializes Data both ways, and Process forwards the whole
 * packet to its handler.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class PtcG2C_BMRoleSceneSyncNtf : Protocol
	{
		public BMRoleSceneSync Data = new BMRoleSceneSync();

		public override uint GetProtoType()
		{
			return 40091;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Any reference held to the previous Data keeps the old values after this call.
			Data = Serializer.Deserialize<BMRoleSceneSync>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_BMRoleSceneSyncNtf.Process(this);
		}
	}
}
