/*
 * Binds HorseWaitTimeNtf to its constant id and moves it through Data with protobuf-net. Process
 * contains nothing, so a decoded message has no effect beyond filling Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HorseWaitTimeNtf : Protocol
	{
		public HorseWaitTimeNtf Data = new HorseWaitTimeNtf();

		public override uint GetProtoType()
		{
			return 49036u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseWaitTimeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HorseWaitTimeNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
