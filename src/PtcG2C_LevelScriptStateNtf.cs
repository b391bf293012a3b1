/*
 * Wraps LevelScriptStateData for the stream using protobuf-net and sends processing to the handler
 * that applies each door state.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class PtcG2C_LevelScriptStateNtf : Protocol
	{
		public LevelScriptStateData Data = new LevelScriptStateData();

		public override uint GetProtoType()
		{
			return 12789u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LevelScriptStateData>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The handler reads Data.doorStates from whatever object this assigns.
			Data = Serializer.Deserialize<LevelScriptStateData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LevelScriptStateNtf.Process(this);
		}
	}
}
