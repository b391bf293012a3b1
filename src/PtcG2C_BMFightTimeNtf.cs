/*
 * Fight-time notification packet: protobuf-net writes and reads Data, and Process hands the
 * decoded packet to its handler.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class PtcG2C_BMFightTimeNtf : Protocol
	{
		public BMFightTime Data = new BMFightTime();

		public override uint GetProtoType()
		{
			return 4101;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			Data = Serializer.Deserialize<BMFightTime>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_BMFightTimeNtf.Process(this);
		}
	}
}
