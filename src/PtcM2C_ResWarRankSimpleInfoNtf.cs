/*
 * Decodes a ResWarRankSimpleInfo notification with protobuf-net under id 29973; Process passes the
 * entire decoded payload to the buff document's OnGetGuildInfoList through its static Doc
 * accessor.
 */
using System.IO;

namespace XMainClient
{
    class PtcM2C_ResWarRankSimpleInfoNtf : Protocol
    {
        public TALNEVEX.ResWarRankSimpleInfo Data = new TALNEVEX.ResWarRankSimpleInfo();

        public override uint GetProtoType()
        {
            return 29973;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            // Data is replaced by the decoded object, so the default instance set at construction
            // is discarded on every receive.
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarRankSimpleInfo>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_ResWarRankSimpleInfoNtf.Process(this);
        }
    }
    class Process_PtcM2C_ResWarRankSimpleInfoNtf
    {
        public static void Process(PtcM2C_ResWarRankSimpleInfoNtf roPtc)
        {
           XGuildResContentionBuffDocument.Doc.OnGetGuildInfoList(roPtc.Data);
        }
    }
}
