/*
 * A protobuf-net wrapper for a DelPreShow notification. It converts Data to and from a stream,
 * reports a fixed type number, and its Process passes the object to Process_PtcG2C_DelPreShowNtf.
 */
using TALNEVEX;
using ProtoBuf;
using System.IO;

namespace XMainClient
{
    // Server -> Client
    class PtcG2C_DelPreShowNtf : Protocol
    {
        /// <summary>
        /// Starts empty; DeSerialize replaces it with the decoded payload.
        /// </summary>
        public DelPreShow Data = new DelPreShow();
        public override uint GetProtoType()
        {
            return 51049;

        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<DelPreShow>(stream, this.Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<DelPreShow>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_DelPreShowNtf.Process(this);
        }
    }
}
