/*
 * Decodes a ResWarStateInfo notification with protobuf-net; Process fetches the guild mine main
 * document by uuID and passes it the whole protocol object through TeamLeaderOperate.
 */
using System.IO;

namespace XMainClient
{
    class PtcM2C_ResWarStateNtf : Protocol
    {
        public TALNEVEX.ResWarStateInfo Data = new TALNEVEX.ResWarStateInfo();

        public override uint GetProtoType()
        {
            return 18481;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarStateInfo>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_ResWarStateNtf.Process(this);
        }
    }
    class Process_PtcM2C_ResWarStateNtf
    {
        public static void Process(PtcM2C_ResWarStateNtf roPtc)
        {
            XGuildMineMainDocument doc = XDocuments.GetSpecificDocument<XGuildMineMainDocument>(XGuildMineMainDocument.uuID);
            
            // Passes the protocol wrapper, not Data, so the document gets whatever DeSerialize
            // last stored in it.
            doc.TeamLeaderOperate(roPtc);
        }
    }
}
