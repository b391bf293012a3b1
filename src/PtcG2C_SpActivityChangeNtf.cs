/*
 * Decodes a SpActivityChangeNtf under type code 49087 and, when processed, passes the payload to
 * XTempActivityDocument.Doc.OnTaskChange.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SpActivityChangeNtf : Protocol
	{
		public SpActivityChangeNtf Data = new SpActivityChangeNtf();

		public override uint GetProtoType()
		{
			return 49087u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SpActivityChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SpActivityChangeNtf>(stream);
		}

		public override void Process()
		{
			// Hands over Data itself, so DeSerialize should run first or the empty default is
			// passed.
			XTempActivityDocument.Doc.OnTaskChange(this.Data);
		}
	}
}
