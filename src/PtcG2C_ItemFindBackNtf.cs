/*
 * Protocol wrapper for the item find-back notification, typed 28509. It moves its ItemFindBackData
 * payload through protobuf-net and delegates Process to its handler class.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    //PtcG2C_ItemFindBackNtf
    internal class PtcG2C_ItemFindBackNtf : Protocol
    {
        // 服务器 -> 客户端
        public ItemFindBackData Data = new ItemFindBackData();

        public override uint GetProtoType()
        {
            return 28509u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<ItemFindBackData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            // Replaces Data wholesale; the handler then reads isDayFirstNofity from this new
            // object.
            Data = Serializer.Deserialize<ItemFindBackData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_ItemFindBackNtf.Process(this);
        }
    }
}
