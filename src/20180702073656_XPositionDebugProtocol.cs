/*
 * Decodes the server's PositionDebug notify into a PositionCheckList held in Data. Process
 * forwards to Process_PtcG2C_PositionDebug, whose handler has an empty body, so the decoded list
 * affects no client state here.
 */
using TALNEVEX;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for PositionDebug notify
    internal class PtcG2C_PositionDebug: Protocol
    {
        // Notify Data
        public TALNEVEX.PositionCheckList Data = new TALNEVEX.PositionCheckList();

        public override uint GetProtoType() { return 42493; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        /// <summary>
        /// Each decode replaces Data with a new list object.
        /// </summary>
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.PositionCheckList>(stream);}
        public override void Process() {Process_PtcG2C_PositionDebug.Process(this);}
    }
    // New Process for PositionDebug notify
    internal class Process_PtcG2C_PositionDebug
    {
        public static void Process(PtcG2C_PositionDebug roPtc)
        {
        }
    }
}
