/*
 * Carries a one-battle-end notice. DeSerialize replaces Data with the decoded message, and Process
 * passes the whole packet to Process_PtcG2C_GprOneBattleEndNtf, which reads Data. So decoding must
 * come before Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_GprOneBattleEndNtf : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.GprOneBattleEnd Data = new TALNEVEX.GprOneBattleEnd(); 

        override public uint GetProtoType()
        {
            return 39421;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.GprOneBattleEnd>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_GprOneBattleEndNtf.Process(this);
        }
    }
}
