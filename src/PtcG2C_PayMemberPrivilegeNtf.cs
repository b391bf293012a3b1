/*
 * Decodes a PayMemberPrivilege notification with protobuf-net and, on Process, passes the decoded
 * payload unchanged to the welfare document, fetched through XDocuments by its uuID.
 */
using System.IO;

namespace XMainClient
{
    class PtcG2C_PayMemberPrivilegeNtf : Protocol
    {
        public TALNEVEX.PayMemberPrivilege Data = new TALNEVEX.PayMemberPrivilege();

        public override uint GetProtoType()
        {
            return 33306;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            // Deserialize returns a new object, so Data is swapped rather than filled; the default
            // instance matters only if Process runs before any decode.
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.PayMemberPrivilege>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_PayMemberPrivilegeNtf.Process(this);
        }
    }
    class Process_PtcG2C_PayMemberPrivilegeNtf
    {
        public static void Process(PtcG2C_PayMemberPrivilegeNtf roPtc)
        {
            XWelfareDocument doc = XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID);
            doc.OnGetPayMemberPrivilege(roPtc.Data);
        }
    }
}
