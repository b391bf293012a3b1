/*
 * Carries resource war battle data. DeSerialize replaces Data with the decoded message, and
 * Process hands this packet to Process_PtcG2C_ResWarBattleDataNtf, which passes it on whole. Data
 * must be decoded first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_ResWarBattleDataNtf : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.ResWarAllInfo Data = new TALNEVEX.ResWarAllInfo(); 

        override public uint GetProtoType()
        {
            return 18834;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.ResWarAllInfo>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_ResWarBattleDataNtf.Process(this);
        }
    }
}
