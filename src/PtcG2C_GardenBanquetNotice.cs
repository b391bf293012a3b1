/*
 * Carries a garden banquet notice. DeSerialize replaces Data with the decoded protobuf-net
 * message, and Process then hands this whole packet to Process_PtcG2C_GardenBanquetNotice. Data
 * must therefore be decoded before Process runs.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class PtcG2C_GardenBanquetNotice : Protocol
    {
        /// <summary>
        /// Starts empty, so a Process call before DeSerialize sees only default values.
        /// </summary>
        public TALNEVEX.GardenBanquetNtf Data = new TALNEVEX.GardenBanquetNtf(); 

        override public uint GetProtoType()
        {
            return 36929;
        }

        override public void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        override public void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.GardenBanquetNtf>(stream);
        }

        override public void Process()
        {
            Process_PtcG2C_GardenBanquetNotice.Process(this);
        }
    }
}
