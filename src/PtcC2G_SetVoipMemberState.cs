/*
 * Wraps an outgoing SetVoipMemberState message that protobuf-net writes from Data, or decodes into
 * a newly built Data object.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcC2G_SetVoipMemberState : Protocol
    {
        /// <summary>
        /// Starts empty, so serializing before any field is set writes a default message.
        /// </summary>
        public TALNEVEX.SetVoipMemberState Data = new TALNEVEX.SetVoipMemberState();

        public override uint GetProtoType()
        {
            return 3881;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.SetVoipMemberState>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.SetVoipMemberState>(stream);
        }

        public override void Process()
        {
            // Always throws, because the exception text marks this protocol as send-only and gives
            // it no client-side handler.
            throw new Exception("Send only protocol can not call process");
        }
    }
}
