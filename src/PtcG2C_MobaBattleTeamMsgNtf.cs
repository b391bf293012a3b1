/*
 * Carries a MobaBattleTeamMsgNtf in Data and converts it with protobuf-net both ways. GetProtoType
 * gives its id, and Process does no work on the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaBattleTeamMsgNtf : Protocol
	{
		public MobaBattleTeamMsgNtf Data = new MobaBattleTeamMsgNtf();

		public override uint GetProtoType()
		{
			return 49049u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MobaBattleTeamMsgNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<MobaBattleTeamMsgNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
