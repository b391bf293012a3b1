/*
 * Protocol wrapper for the event notify message, typed 1415. It serializes its EventNotify payload
 * with protobuf-net and hands itself to the handler when processed.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // PtcM2C_MSEventNotify
    internal class PtcM2C_MSEventNotify : Protocol
    {
        /// <summary>
        /// Starts as an empty instance so Serialize has something to write; DeSerialize replaces it
        /// with each received message.
        /// </summary>
        public EventNotify Data = new EventNotify();
        public override uint GetProtoType()
        {
            return 1415u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<EventNotify>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<EventNotify>(stream);
        }
        public override void Process()
        {
            Process_PtcM2C_MSEventNotify.Process(this);
        }
    }
}
