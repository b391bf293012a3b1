/*
 * Holds one HintNotify message in Data and reads or writes it with protobuf-net; Process passes
 * the whole instance to Process_PtcM2C_HintNotifyMS.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_HintNotifyMS : Protocol
	{
		public HintNotify Data = new HintNotify();

		public override uint GetProtoType()
		{
			return 71101u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HintNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<HintNotify>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_HintNotifyMS.Process(this);
		}
	}
}
