/*
 * A protobuf-net wrapper for a BackShopData notification. It converts Data to and from a stream,
 * reports a fixed type number, and its Process passes the object to
 * Process_PtcG2C_BackShopDataNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcG2C_BackShopDataNtf : Protocol
	{
        /// <summary>
        /// Starts as an empty instance; DeSerialize replaces it with a freshly decoded object.
        /// </summary>
        public BackShopData Data = new BackShopData();
        public override uint GetProtoType()
        {
            return 33433;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<BackShopData>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<BackShopData>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_BackShopDataNtf.Process( this );
        }
	}
}
