/*
 * Decodes a NewExpInfoNtf under type code 70602 and hands the whole protocol object, Data
 * included, to Process_PtcG2C_NewExpInfoNtf.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NewExpInfoNtf : Protocol
	{
		public NewExpInfoNtf Data = new NewExpInfoNtf();

		public override uint GetProtoType()
		{
			return 70602u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NewExpInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<NewExpInfoNtf>(stream);
		}

		public override void Process()
		{
			// Passes this rather than Data, so the handler receives the protocol wrapper itself.
			Process_PtcG2C_NewExpInfoNtf.Process(this);
		}
	}
}
