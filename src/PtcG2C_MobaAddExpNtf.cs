/*
 * Decodes a MobaAddExpNtf into Data. Process forwards this object to
 * Process_PtcG2C_MobaAddExpNtf.Process, which receives the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaAddExpNtf : Protocol
	{
		public MobaAddExpNtf Data = new MobaAddExpNtf();

		public override uint GetProtoType()
		{
			return 71201u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MobaAddExpNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<MobaAddExpNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_MobaAddExpNtf.Process(this);
		}
	}
}
