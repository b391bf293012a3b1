/*
 * A protobuf-net wrapper for a SpActivityWeekLoginState notification. Serialize and DeSerialize
 * convert Data to and from a stream, GetProtoType gives its fixed number, and Process passes the
 * object to Process_PtcG2C_SpActivityWeekLoginStateNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcG2C_SpActivityWeekLoginStateNtf : Protocol
	{
        /// <summary>
        /// Starts as an empty instance; DeSerialize replaces it with a new decoded object.
        /// </summary>
        public SpActivityWeekLoginState Data = new SpActivityWeekLoginState();
        public override uint GetProtoType()
        {
            return 7205;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<SpActivityWeekLoginState>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<SpActivityWeekLoginState>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_SpActivityWeekLoginStateNtf.Process( this );
        }
	}
}
