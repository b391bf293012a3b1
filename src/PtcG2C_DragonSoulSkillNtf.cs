/*
 * Server notice carrying a dragon soul skill payload. DeSerialize replaces Data with the decoded
 * message, and Process then hands this object to Process_PtcG2C_DragonSoulSkillNtf. Data starts as
 * an empty instance, so it is non-null before decoding.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_DragonSoulSkillNtf : Protocol
    {
        public TALNEVEX.DragonSoulSkillPtc Data = new TALNEVEX.DragonSoulSkillPtc();
        public override uint GetProtoType()
        {
            return (uint)(39492);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.DragonSoulSkillPtc>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.DragonSoulSkillPtc>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_DragonSoulSkillNtf.Process(this);
        }
    }
}
