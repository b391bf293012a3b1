/*
 * Carries an all-fights-end notice. DeSerialize replaces Data with the decoded message, and
 * Process passes the whole packet to Process_PtcG2C_GprAllFightEndNtf, which reads Data. So
 * decoding must come before Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_GprAllFightEndNtf : Protocol
    {
        /// <summary>
        /// Starts empty until DeSerialize assigns a decoded instance.
        /// </summary>
        public TALNEVEX.GprAllFightEnd Data = new TALNEVEX.GprAllFightEnd(); 

        override public uint GetProtoType()
        {
            return 58789;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.GprAllFightEnd>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_GprAllFightEndNtf.Process(this);
        }
    }
}
