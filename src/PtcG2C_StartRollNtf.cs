/*
 * A server notification that a roll is starting. The StartRollNtfData payload is decoded, and
 * Process gives its info field to XRollDocument.SetRollItem.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_StartRollNtf : Protocol
	{
		public PtcG2C_StartRollNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 41146;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<StartRollNtfData>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<StartRollNtfData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_StartRollNtf.Process(this);
		}

		public StartRollNtfData Data = new StartRollNtfData();
	}

	class Process_PtcG2C_StartRollNtf
	{
		public static void Process(PtcG2C_StartRollNtf roPtc)
		{
			// Only info is read; any other fields of the payload are not used here.
			XDocuments.GetSpecificDocument<XRollDocument>(XRollDocument.uuID).SetRollItem(roPtc.Data.info);
		}
	}
}
