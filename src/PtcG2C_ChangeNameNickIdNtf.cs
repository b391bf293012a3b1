/*
 * Message type with protocol id 39367 whose body is a ChangeNameNickIdInfo. It writes and reads
 * that body with protobuf-net, and passes itself to its Process handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_ChangeNameNickIdNtf : Protocol
	{
        /// <summary>
        /// Starts as an empty body, so Serialize has something to write before anything is
        /// received.
        /// </summary>
        public TALNEVEX.ChangeNameNickIdInfo Data = new TALNEVEX.ChangeNameNickIdInfo();

		public PtcG2C_ChangeNameNickIdNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 39367u;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            // Replaces Data with a newly read object instead of filling the old one.
            Data = Serializer.Deserialize<TALNEVEX.ChangeNameNickIdInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_ChangeNameNickIdNtf.Process(this);
		}
	}
}
