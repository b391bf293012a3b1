/*
 * Wraps a VsPayRevivePara payload as a protocol message, encoded with protobuf-net and forwarded
 * to Process_PtcG2C_VsPayReviveNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcG2C_VsPayReviveNtf : Protocol
	{
		public VsPayRevivePara Data = new VsPayRevivePara();
		public override uint GetProtoType()
		{
			return 0xcdaa;//52650;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<VsPayRevivePara>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// Deserializing assigns a new VsPayRevivePara, so any earlier reference to Data keeps
			// the old values.
			Data = Serializer.Deserialize<VsPayRevivePara>(_stream);
		}

		public override void Process()
		{
			Process_PtcG2C_VsPayReviveNtf.Process(this);
		}
	}
}
