/*
 * Wraps a TeamRequestPlatFreind2ClientData message under a fixed protocol type id, encodes and
 * decodes it with protobuf-net, and on Process passes it to
 * Process_PtcM2C_TeamRequestPlatFreind2Client.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class PtcM2C_TeamRequestPlatFreind2Client : Protocol
    {
        /// <summary>
        /// Holds the last decoded message and begins as an empty instance.
        /// </summary>
        public TeamRequestPlatFreind2ClientData Data = new TeamRequestPlatFreind2ClientData();
        public override uint GetProtoType()
        {
            return 37841u; 
        }
        public override void Serialize(MemoryStream stream)
        {
            global::ProtoBuf.Serializer.Serialize<TeamRequestPlatFreind2ClientData>(stream, Data);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            Data = global::ProtoBuf.Serializer.Deserialize<TeamRequestPlatFreind2ClientData>(stream);
        }
        /// <summary>
        /// No handling happens here; all of it is in the static handler.
        /// </summary>
        public override void Process()
        {
            Process_PtcM2C_TeamRequestPlatFreind2Client.Process(this);
        }
    }
}
