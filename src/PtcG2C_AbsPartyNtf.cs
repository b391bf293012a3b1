/*
 * Wraps an AbsPartyInfo message under a fixed protocol type id, reads and writes it with
 * protobuf-net, and sends processed messages to Process_PtcG2C_AbsPartyNtf.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcG2C_AbsPartyNtf : Protocol
    {
        public AbsPartyInfo Data = new AbsPartyInfo();
        public override uint GetProtoType()
        {
            return 35041u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<AbsPartyInfo>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            // Replaces Data with a newly built object rather than merging into the old one.
            Data = global::ProtoBuf.Serializer.Deserialize<AbsPartyInfo>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_AbsPartyNtf.Process(this);
        }
    }
}
