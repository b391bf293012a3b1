/*
 * Ready-time notification packet whose Data is built by protobuf-net and passed on to its handler
 * by Process.
 */
using ProtoBuf;
using TALNEVEX;
using System.IO;

namespace XMainClient
{
	class PtcG2C_BMReadyTimeNtf : Protocol
	{
		/// <summary>
		/// Non-null from the start, so Serialize has something to write before any DeSerialize.
		/// </summary>
		public BMReadyTime Data = new BMReadyTime();

		public override uint GetProtoType()
		{
			return 8612;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<BMReadyTime>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_BMReadyTimeNtf.Process(this);
		}
	}
}
