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
    /// Send-only QTE message; the client serializes Data and never handles an incoming copy.
    /// </summary>
    class PtcC2G_QTEOperation : Protocol
    {
        public TALNEVEX.QTEOperation Data = new TALNEVEX.QTEOperation();


        public PtcC2G_QTEOperation()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x2C95;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.QTEOperation>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.QTEOperation>(stream);
        }

        public override void Process()
        {
            // Throws so a wrongly routed incoming packet fails loudly instead of being dropped
            // without notice.
            throw new Exception("Send only protocol can not call process");
        }
    }
}
