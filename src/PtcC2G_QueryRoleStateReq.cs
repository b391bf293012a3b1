/*
 * Client-to-server request that carries a QueryRoleStateReq message under protocol type 54208 and
 * is serialized with protobuf.
 */
using System;
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
    class PtcC2G_QueryRoleStateReq : Protocol
    {
        public TALNEVEX.QueryRoleStateReq Data = new TALNEVEX.QueryRoleStateReq();
        public override uint GetProtoType()
        {
            return 54208u;
        }
        public override void Serialize(System.IO.MemoryStream stream)
        {
            Serializer.Serialize(stream, Data);
        }
        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.QueryRoleStateReq>(stream);
        }
        public override void Process()
        {
        // This protocol is only ever sent, so calling Process on it throws instead of handling
        // anything.
        throw new Exception("Send only protocol can not call process");
        }
    }
}
