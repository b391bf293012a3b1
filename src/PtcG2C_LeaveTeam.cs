/*
 * Passes LeaveTeam messages through Data with protobuf-net's Serialize and Deserialize, identified
 * by GetProtoType. Process has no statements, so nothing reacts to the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeaveTeam : Protocol
	{
		public LeaveTeam Data = new LeaveTeam();

		public override uint GetProtoType()
		{
			return 49044u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeaveTeam>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeaveTeam>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
