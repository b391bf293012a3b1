/*
 * Receives the server's guild best-cards notice. PtcG2C_GuildBestCardsNtf decodes a
 * GuildBestCardsNtf into Data, and Process forwards it to Process_PtcG2C_GuildBestCardsNtf.
 */
using TALNEVEX;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for GuildBestCardsNtf notify
    internal class PtcG2C_GuildBestCardsNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.GuildBestCardsNtf Data = new TALNEVEX.GuildBestCardsNtf();

        public override uint GetProtoType() { return 44473; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildBestCardsNtf>(stream);}
        public override void Process() {Process_PtcG2C_GuildBestCardsNtf.Process(this);}
    }
    // New Process for GuildBestCardsNtf notify
    internal class Process_PtcG2C_GuildBestCardsNtf
    {
        public static void Process(PtcG2C_GuildBestCardsNtf roPtc)
        {
            XGuildJokerDocument doc = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
            // The bestcards and bestrole fields are passed together, cards first, to the guild
            // joker document fetched by uuID on each notify.
            doc.SetBestCard(roPtc.Data.bestcards, roPtc.Data.bestrole);
        }
    }
}
