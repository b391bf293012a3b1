/*
 * Carries a RiskRecoverDiceData message: DeSerialize swaps Data for a newly decoded object, and
 * Process then hands this whole wrapper to the static dice handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_RiskRecoverDiceNtf: Protocol
    {
        /// <summary>
        /// This reference is replaced, not filled in, by DeSerialize, so the handler must read Data
        /// only after decoding.
        /// </summary>
        public TALNEVEX.RiskRecoverDiceData Data = new TALNEVEX.RiskRecoverDiceData();
        
        public override uint GetProtoType()
        {
            return 45917;
        }

	    public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RiskRecoverDiceData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.RiskRecoverDiceData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_RiskRecoverDiceNtf.Process(this);
        }
    }
}
