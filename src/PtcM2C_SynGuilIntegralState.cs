/*
 * Decodes a SynGuilIntegralState notification with protobuf-net and on Process forwards only its
 * state value to the guild arena document's ReceiveUpdateBattleStatu.
 */
using System.IO;

namespace XMainClient
{
    class PtcM2C_SynGuilIntegralState : Protocol
    {
        /// <summary>
        /// Distinct from SynGuildIntegralState, which has its own id and handler; this one, id
        /// 28075, is the one that reaches the arena document.
        /// </summary>
        public TALNEVEX.SynGuilIntegralState Data = new TALNEVEX.SynGuilIntegralState();

        public override uint GetProtoType()
        {
            return 28075;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.SynGuilIntegralState>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_SynGuilIntegralState.Process(this);
        }
    }
    class Process_PtcM2C_SynGuilIntegralState
    {
        public static void Process(PtcM2C_SynGuilIntegralState roPtc)
        {
            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            doc.ReceiveUpdateBattleStatu(roPtc.Data.state);
        }
    }
}
