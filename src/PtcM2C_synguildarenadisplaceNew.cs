/*
 * Carries a guildarenadisplace message: DeSerialize swaps Data for a newly decoded object, and
 * Process then hands this wrapper to the static displace handler.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class PtcM2C_synguildarenadisplaceNew: Protocol
    {
        /// <summary>
        /// Replaced by DeSerialize; the empty starting instance only matters if it is serialized
        /// before decoding, so it never reaches the handler as null.
        /// </summary>
        public TALNEVEX.guildarenadisplace Data = new TALNEVEX.guildarenadisplace();

        public override uint GetProtoType()
        {
            return 56166;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.guildarenadisplace>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.guildarenadisplace>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_synguildarenadisplaceNew.Process(this);
        }
    }
}
