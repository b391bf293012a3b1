/*
 * Decodes a PushQuestionnaireData payload under type code 51002 and passes the protocol object to
 * Process_PtcG2C_PushQuestionnaireNtf for handling.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PushQuestionnaireNtf : Protocol
	{
		/// <summary>
		/// Payload type is PushQuestionnaireData, not a type named after the class.
		/// </summary>
		public PushQuestionnaireData Data = new PushQuestionnaireData();

		public override uint GetProtoType()
		{
			return 51002u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PushQuestionnaireData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PushQuestionnaireData>(stream);
		}

		public override void Process()
		{
			// Gets the wrapper itself, so Data should already be decoded before this runs.
			Process_PtcG2C_PushQuestionnaireNtf.Process(this);
		}
	}
}
