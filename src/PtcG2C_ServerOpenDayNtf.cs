/*
 * Carries a ServerOpenDay payload, encoded and decoded with protobuf-net under protocol id 23820;
 * Process forwards the whole message to the static handler Process_PtcG2C_ServerOpenDayNtf.
 */
using System.IO;

namespace XMainClient
{
    class PtcG2C_ServerOpenDayNtf : Protocol
    {
        public TALNEVEX.ServerOpenDay Data = new TALNEVEX.ServerOpenDay();

        public override uint GetProtoType()
        {
            return 23820;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            // Data is replaced by the decoded object, not merged.
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ServerOpenDay>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_ServerOpenDayNtf.Process(this);
        }
    }
}
