/*
 * Wraps the rename-count notification. DeSerialize replaces Data with a protobuf-net decode of the
 * stream. Process then passes this object to its static handler, which reads Data.count, so the
 * decode must happen before Process runs.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ChangeNameCountNtf : Protocol
	{

		public TALNEVEX.ChangeNameCountNtf Data = new TALNEVEX.ChangeNameCountNtf();

		public PtcG2C_ChangeNameCountNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 59287u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ChangeNameCountNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.ChangeNameCountNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_ChangeNameCountNtf.Process(this);
		}
	}
}
