/*
 * Message type with protocol id 48775 whose body is a ReveiveCraneUseLua. It writes and reads that
 * body with protobuf-net, and passes itself to its Process handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_ReveiveCraneUseLuaNtf : Protocol
	{
        /// <summary>
        /// Starts as an empty body, so Serialize has something to write before anything is
        /// received.
        /// </summary>
        public TALNEVEX.ReveiveCraneUseLua Data = new TALNEVEX.ReveiveCraneUseLua();

		public PtcM2C_ReveiveCraneUseLuaNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 48775u;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            // Replaces Data with a newly read object instead of filling the old one.
            Data = Serializer.Deserialize<TALNEVEX.ReveiveCraneUseLua>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_ReveiveCraneUseLuaNtf.Process(this);
		}
	}
}
