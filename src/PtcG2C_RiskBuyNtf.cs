/*
 * Carries a RiskBuyData message: DeSerialize swaps Data for a newly decoded object, and Process
 * then hands this whole wrapper to the static risk-buy handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_RiskBuyNtf: Protocol
    {
        /// <summary>
        /// This reference is replaced, not filled in, by DeSerialize, so any reference held to the
        /// earlier object does not see decoded values.
        /// </summary>
        public TALNEVEX.RiskBuyData Data = new TALNEVEX.RiskBuyData();
        
        public override uint GetProtoType()
        {
            return 61237;
        }

	    public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RiskBuyData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.RiskBuyData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_RiskBuyNtf.Process(this);
        }
    }
}
