/*
 * Message class for a WorldChannelLeftTimesNtf payload: it returns a fixed type number, encodes
 * and decodes Data with protobuf-net, and its Process forwards itself to
 * Process_PtcG2C_WorldChannelLeftTimesNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WorldChannelLeftTimesNtf : Protocol
	{
		public TALNEVEX.WorldChannelLeftTimesNtf Data = new TALNEVEX.WorldChannelLeftTimesNtf();

		public override uint GetProtoType()
		{
			return 37503u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WorldChannelLeftTimesNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new decoded instance, so earlier references still see the old
			// payload.
			this.Data = Serializer.Deserialize<TALNEVEX.WorldChannelLeftTimesNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WorldChannelLeftTimesNtf.Process(this);
		}
	}
}
