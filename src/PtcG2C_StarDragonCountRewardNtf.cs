/*
 * A protobuf-net wrapper for a StarDragonCountReward notification. Serialize and DeSerialize
 * convert Data to and from a stream, GetProtoType gives its fixed number, and Process passes the
 * object to Process_PtcG2C_StarDragonCountRewardNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcG2C_StarDragonCountRewardNtf : Protocol
	{
        /// <summary>
        /// Starts empty; DeSerialize replaces it, supplying the item list and count the handler
        /// reads.
        /// </summary>
        public StarDragonCountReward Data = new StarDragonCountReward();
        public override uint GetProtoType()
        {
            return 29045;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<StarDragonCountReward>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<StarDragonCountReward>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_StarDragonCountRewardNtf.Process( this );
        }
	}
}
