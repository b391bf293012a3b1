/*
 * Wraps MarriageNewPrivilegeNtfData as a protocol message. protobuf-net encodes Data, and Process
 * forwards this instance to Process_PtcM2C_MarriageNewPrivilegeNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcM2C_MarriageNewPrivilegeNtf : Protocol
	{
		public MarriageNewPrivilegeNtfData Data = new MarriageNewPrivilegeNtfData();
		public override uint GetProtoType()
		{
			return 0xE08E;//57486;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<MarriageNewPrivilegeNtfData>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// Data is replaced by the decoded object; the handler reads only its marriageLevel.
			Data = Serializer.Deserialize<MarriageNewPrivilegeNtfData>(_stream);
		}

		public override void Process()
		{
			Process_PtcM2C_MarriageNewPrivilegeNtf.Process(this);
		}
	}
}
