/*
 * Carries a guild combat notice. DeSerialize replaces Data with the decoded message, and Process
 * passes the whole packet to Process_PtcG2C_GmfGuildCombatNtf, which reads Data. So DeSerialize
 * must run before Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_GmfGuildCombatNtf : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.GmfGuildCombatPara Data = new TALNEVEX.GmfGuildCombatPara(); 

        override public uint GetProtoType()
        {
            return 55102;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.GmfGuildCombatPara>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_GmfGuildCombatNtf.Process(this);
        }
    }
}
