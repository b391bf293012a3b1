/*
 * Wraps a MulActivityCha payload: it reports a fixed type number, encodes and decodes Data with
 * protobuf-net, and its Process forwards itself to Process_PtcG2C_MulActivityStateChange.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_MulActivityStateChange : Protocol
	{
		public TALNEVEX.MulActivityCha Data = new TALNEVEX.MulActivityCha();

		public override uint GetProtoType()
		{
			return 13448u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.MulActivityCha>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new decoded object, not the default one.
			this.Data = Serializer.Deserialize<TALNEVEX.MulActivityCha>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_MulActivityStateChange.Process(this);
		}
	}
}
