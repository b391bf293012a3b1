/*
 * Carries resource war team info. DeSerialize replaces Data with the decoded message, and Process
 * hands this packet to Process_PtcG2C_ResWarTeamResOne, which passes it on whole. Data must be
 * decoded first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_ResWarTeamResOne : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.ResWarAllTeamBaseInfo Data = new TALNEVEX.ResWarAllTeamBaseInfo(); 

        override public uint GetProtoType()
        {
            return 8869;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.ResWarAllTeamBaseInfo>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_ResWarTeamResOne.Process(this);
        }
    }
}
