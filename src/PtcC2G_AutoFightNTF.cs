using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    /// <summary>
    /// Send-only message for the auto-fight setting; incoming processing throws.
    /// </summary>
    class PtcC2G_AutoFightNTF : Protocol
    {
        public TALNEVEX.AutoFight Data = new TALNEVEX.AutoFight();


        public PtcC2G_AutoFightNTF()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x6463;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.AutoFight>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.AutoFight>(stream);
        }

        public override void Process()
        {
            // Throws so an incoming copy of this message fails loudly instead of being silently
            // dropped.
            throw new Exception("Send only protocol can not call process");
        }
    }
}
