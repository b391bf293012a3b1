/*
 * Encodes and decodes a SynGuildIntegralState payload with protobuf-net under id 4104, and Process
 * dispatches the message to its static handler.
 */
using System.IO;
namespace XMainClient
{
    class PtcM2C_SynGuildIntegralState : Protocol
    {
        public TALNEVEX.SynGuildIntegralState Data = new TALNEVEX.SynGuildIntegralState();

        public override uint GetProtoType()
        {
            return 4104;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.SynGuildIntegralState>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_SynGuildIntegralState.Process(this);
        }
    }
    class Process_PtcM2C_SynGuildIntegralState
    {
        public static void Process(PtcM2C_SynGuildIntegralState roPtc)
        {
        }
    }
}
