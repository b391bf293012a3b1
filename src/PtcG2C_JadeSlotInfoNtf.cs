/*
 * Wraps a JadeSlotInfo payload as a protocol message. protobuf-net writes or reads Data, and
 * Process forwards the message to its handler class.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcG2C_JadeSlotInfoNtf : Protocol
	{
		public JadeSlotInfo Data = new JadeSlotInfo();
		public override uint GetProtoType()
		{
			return 0x4901;//18689;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<JadeSlotInfo>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// Data is replaced by the newly deserialized object rather than filled in place.
			Data = Serializer.Deserialize<JadeSlotInfo>(_stream);
		}

		public override void Process()
		{
			Process_PtcG2C_JadeSlotInfoNtf.Process(this);
		}
	}

}
