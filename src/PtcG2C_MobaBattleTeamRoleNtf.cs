/*
 * Moves a MobaBattleTeamRoleNtf between a MemoryStream and Data using protobuf-net, reporting type
 * code 49050; Process does nothing with the decoded message.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_MobaBattleTeamRoleNtf : Protocol
	{
		public MobaBattleTeamRoleNtf Data = new MobaBattleTeamRoleNtf();

		public override uint GetProtoType()
		{
			return 49050u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MobaBattleTeamRoleNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Assigns a fresh instance, so earlier references to Data keep the old values.
			this.Data = Serializer.Deserialize<MobaBattleTeamRoleNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
