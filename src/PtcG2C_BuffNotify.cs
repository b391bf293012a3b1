/*
 * Declares the buff notify from the server. Each packet decodes a buffInfo into Data, and Process
 * passes the whole protocol object to Process_PtcG2C_BuffNotify.Process.
 */
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for BuffNotify notify
    internal class PtcG2C_BuffNotify: Protocol
    {
        // Notify Data
        public TALNEVEX.buffInfo Data = new TALNEVEX.buffInfo();

        public override uint GetProtoType() { return 18520; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        /// <summary>
        /// A new buffInfo replaces Data on every decode.
        /// </summary>
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.buffInfo>(stream);}
        public override void Process() {Process_PtcG2C_BuffNotify.Process(this);}
    }

}
