/*
 * Decodes an OutLookChangeNtf under type code 71202 and forwards the protocol object to
 * Process_PtcG2C_OutLookChangeNtf; Process should follow DeSerialize, since before it Data is only
 * the empty default.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_OutLookChangeNtf : Protocol
	{
		public OutLookChangeNtf Data = new OutLookChangeNtf();

		public override uint GetProtoType()
		{
			return 71202u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<OutLookChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<OutLookChangeNtf>(stream);
		}

		public override void Process()
		{
			// Forwards the wrapper, not Data alone.
			Process_PtcG2C_OutLookChangeNtf.Process(this);
		}
	}
}
