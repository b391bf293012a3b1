/*
 * A protobuf-net wrapper for a FirstPassNtfData notification. It converts Data to and from a
 * stream, reports a fixed type number, and its Process passes the object to
 * Process_PtcG2C_FirstPassNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcG2C_FirstPassNtf : Protocol
	{
        /// <summary>
        /// Starts empty; the handler reads its sceneID after DeSerialize has replaced it.
        /// </summary>
        public FirstPassNtfData Data = new FirstPassNtfData();
        public override uint GetProtoType()
        {
            return 18990;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<FirstPassNtfData>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<FirstPassNtfData>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_FirstPassNtf.Process( this );
        }
	}
}
