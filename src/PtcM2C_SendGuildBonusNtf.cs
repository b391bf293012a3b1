/*
 * Carries a guild bonus notice. DeSerialize replaces Data with the decoded message, and Process
 * calls Process_PtcM2C_SendGuildBonusNtf, which reads Data's hasLeftSend. So DeSerialize must run
 * before Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using UILib;
using XUtliPoolLib;

namespace XMainClient
{
    class PtcM2C_SendGuildBonusNtf : Protocol
    {
        /// <summary>
        /// Starts empty, so a Process call before decoding would read a default hasLeftSend.
        /// </summary>
        public TALNEVEX.SendGuildBonusNtfData Data = new TALNEVEX.SendGuildBonusNtfData();

        override public uint GetProtoType()
        {
            return 36841;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.SendGuildBonusNtfData>(stream);
        }

        override public void Process()
        {
            Process_PtcM2C_SendGuildBonusNtf.Process(this);
        }
    }
}
