/*
 * Carries a DoodadItemUseNtf payload, converts it to and from a stream with protobuf-net, and
 * passes itself to Process_PtcG2C_DoodadItemUseNtf when processed.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class PtcG2C_DoodadItemUseNtf : Protocol
	{
		public DoodadItemUseNtf Data = new DoodadItemUseNtf();

		public override uint GetProtoType()
		{
			return 13498u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DoodadItemUseNtf>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new instance, so references to the previous object keep the old
			// values.
			Data = Serializer.Deserialize<DoodadItemUseNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_DoodadItemUseNtf.Process(this);
		}
	}
}
