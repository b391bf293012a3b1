/*
 * Outbound gacha click message. Data holds the click info that Serialize writes with protobuf-net
 * under a fixed type id. Process throws, because this message is only sent and never handled on
 * receipt.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcC2G_GachaClicked : Protocol
    {
        public TALNEVEX.gachaclickinfo Data = new TALNEVEX.gachaclickinfo();
        public override uint GetProtoType()
        {
            return (uint)45770;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.gachaclickinfo>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.gachaclickinfo>(stream);
        }

        public override void Process()
        {
            throw new Exception("Send only protocol can not call process");
        }
    }
}
