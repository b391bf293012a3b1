/*
 * Receives a guild-buff summary, decodes it with protobuf-net, and on Process passes only its buff
 * member to the resource-contention buff document's OnGetGuildBuffList through the static Doc
 * accessor.
 */
using System.IO;

namespace XMainClient
{
    class PtcM2C_GuildBuffSimpleInfoNtf : Protocol
    {
        public TALNEVEX.GuildBuffSimpleAllInfo Data = new TALNEVEX.GuildBuffSimpleAllInfo();

        public override uint GetProtoType()
        {
            return 57161;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildBuffSimpleAllInfo>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_GuildBuffSimpleInfoNtf.Process(this);
        }
    }
    class Process_PtcM2C_GuildBuffSimpleInfoNtf
    {
        public static void Process(PtcM2C_GuildBuffSimpleInfoNtf roPtc)
        {
            // Only Data.buff is handed on, not the whole payload.
            XGuildResContentionBuffDocument.Doc.OnGetGuildBuffList(roPtc.Data.buff);
        }
    }
}
