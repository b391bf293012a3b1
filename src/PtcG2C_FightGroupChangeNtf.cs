/*
 * Protocol wrapper for the fight-group change notification. GetProtoType identifies it as 2142,
 * the FightGroupChangeNtf payload is read and written with protobuf-net, and Process hands the
 * wrapper to its handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    //PtcG2C_FightGroupChangeNtf
    internal class PtcG2C_FightGroupChangeNtf : Protocol
    {
        // 服务器 -> 客户端
        public FightGroupChangeNtf Data = new FightGroupChangeNtf();

        public override uint GetProtoType()
        {
            return 2142u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<FightGroupChangeNtf>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            // Assigns a freshly decoded object, so Data after this call is not the instance
            // created by the field initializer.
            Data = Serializer.Deserialize<FightGroupChangeNtf>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_FightGroupChangeNtf.Process(this);
        }
    }
}
