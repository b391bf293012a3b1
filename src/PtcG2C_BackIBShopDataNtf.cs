/*
 * A protobuf-net wrapper for a BackIBShopData notification. It converts Data to and from a stream,
 * reports a fixed type number, and its Process passes the whole object to
 * Process_PtcG2C_BackIBShopDataNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcG2C_BackIBShopDataNtf : Protocol
	{
        /// <summary>
        /// Starts as an empty instance so it is non-null before decoding; DeSerialize replaces it
        /// with a new object.
        /// </summary>
        public BackIBShopData Data = new BackIBShopData();
        public override uint GetProtoType()
        {
            return 1670;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<BackIBShopData>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<BackIBShopData>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_BackIBShopDataNtf.Process( this );
        }
	}
}
