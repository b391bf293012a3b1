/*
 * Carries a guild wage reward notice. Serialize and DeSerialize move Data through protobuf-net,
 * and Process calls Process_PtcM2C_NoticeGuildWageReward with this packet. That handler only sets
 * a flag, so Data's contents are not used.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using UILib;
using XUtliPoolLib;

namespace XMainClient
{
    class PtcM2C_NoticeGuildWageReward : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.NoticeGuildWageReward Data = new TALNEVEX.NoticeGuildWageReward(); 

        override public uint GetProtoType()
        {
            return 29986;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.NoticeGuildWageReward>(stream);
        }

        override public void Process()
        {
            Process_PtcM2C_NoticeGuildWageReward.Process(this);
        }
    }
}
