/*
 * Decodes a ResWarGuildBrief notification with protobuf-net and on Process hands the whole
 * protocol object, not just its Data, to the guild mine main document's SetNewInfo.
 */
using System.IO;

namespace XMainClient
{
    class PtcM2C_ResWarGuildBriefNtf : Protocol
    {
        public TALNEVEX.ResWarGuildBrief Data = new TALNEVEX.ResWarGuildBrief();

        public override uint GetProtoType()
        {
            return 35338;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarGuildBrief>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_ResWarGuildBriefNtf.Process(this);
        }
    }
    class Process_PtcM2C_ResWarGuildBriefNtf
    {
        public static void Process(PtcM2C_ResWarGuildBriefNtf roPtc)
        {
            // The document is looked up by uuID on every message, so no reference is cached
            // between notifications.
            XGuildMineMainDocument doc = XDocuments.GetSpecificDocument<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
            doc.SetNewInfo(roPtc);
        }
    }
}
