/*
 * Wraps a CrossGvgRoomStateNtf payload as a protocol message. Data is serialized or deserialized
 * with protobuf-net and then passed to Process_PtcM2C_CrossGvgRoomStateNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class PtcM2C_CrossGvgRoomStateNtf : Protocol
	{
		public CrossGvgRoomStateNtf Data = new CrossGvgRoomStateNtf();
		public override uint GetProtoType()
		{
			return 0xF945;//63813;
		}
		public override void Serialize(System.IO.MemoryStream _stream)
		{
			Serializer.Serialize<CrossGvgRoomStateNtf>(_stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream _stream)
		{
			// The handler later reads room and record from this freshly assigned object.
			Data = Serializer.Deserialize<CrossGvgRoomStateNtf>(_stream);
		}

		public override void Process()
		{
			Process_PtcM2C_CrossGvgRoomStateNtf.Process(this);
		}
	}
}
