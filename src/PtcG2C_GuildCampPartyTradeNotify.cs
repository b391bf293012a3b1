/*
 * Wraps a GuildCampPartyTradeNotifyArg under a fixed type id; protobuf-net reads and writes it,
 * and Process hands the message to Process_PtcG2C_GuildCampPartyTradeNotify, which branches on
 * notify_type.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcG2C_GuildCampPartyTradeNotify : Protocol
    {
        /// <summary>
        /// Created with the object, so Data is not null before the first decode.
        /// </summary>
        public GuildCampPartyTradeNotifyArg Data = new GuildCampPartyTradeNotifyArg();
        public override uint GetProtoType()
        {
            return 62988u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<GuildCampPartyTradeNotifyArg>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            Data = global::ProtoBuf.Serializer.Deserialize<GuildCampPartyTradeNotifyArg>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_GuildCampPartyTradeNotify.Process(this);
        }
    }
}
