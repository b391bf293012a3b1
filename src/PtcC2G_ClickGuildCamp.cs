/*
 * Outgoing-only protocol whose ClickGuildCampArg payload is written with protobuf-net under id
 * 32895; DeSerialize can refill it, but Process throws because this message has no incoming
 * handling.
 */
using System;
using System.IO;

namespace XMainClient
{
    class PtcC2G_ClickGuildCamp : Protocol
    {
        /// <summary>
        /// Starts as an empty instance, which Serialize writes as it stands.
        /// </summary>
        public TALNEVEX.ClickGuildCampArg Data = new TALNEVEX.ClickGuildCampArg();

        public override uint GetProtoType()
        {
            return 32895;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ClickGuildCampArg>(stream);
        }

        public override void Process()
        {
            throw new Exception("Send only protocol can not call process");
        }
    }
}
