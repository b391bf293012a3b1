/*
 * A protobuf-net wrapper for a GuildHallUpdatePoint notification. It converts Data to and from a
 * stream, reports a fixed type number, and its Process passes the object to
 * Process_PtcM2C_GuildSchoolHallUpdatePoint.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
    // Server -> Client
	class PtcM2C_GuildSchoolHallUpdatePoint : Protocol
	{
        /// <summary>
        /// Starts empty; DeSerialize replaces it with the decoded totals, deltas and role ID.
        /// </summary>
        public GuildHallUpdatePoint Data = new GuildHallUpdatePoint();
        public override uint GetProtoType()
        {
            return 45736;
        }
        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<GuildHallUpdatePoint>(stream, this.Data);   
        }
        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = ProtoBuf.Serializer.Deserialize<GuildHallUpdatePoint>(stream);
        }
        public override void Process()
        {
            Process_PtcM2C_GuildSchoolHallUpdatePoint.Process( this );
        }
	}
}
