/*
 * Server notice about gacha clicks. DeSerialize swaps in the decoded click_notify_info as Data,
 * and Process passes this message to Process_PtcG2C_GachaClickNtf. Data is created empty, so it is
 * non-null before any payload is read.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_GachaClickNtf : Protocol
    {
        public TALNEVEX.click_notify_info Data = new TALNEVEX.click_notify_info();
        public override uint GetProtoType()
        {
            return (uint)54851;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.click_notify_info>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.click_notify_info>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_GachaClickNtf.Process(this);
        }
    }
}
