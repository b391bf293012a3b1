/*
 * Encodes or decodes a LoginReward2CNtf through Data. DeSerialize replaces the previous instance
 * with the decoded one, and Process is empty, so it takes no action on it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LoginReward2CNtf : Protocol
	{
		public LoginReward2CNtf Data = new LoginReward2CNtf();

		public override uint GetProtoType()
		{
			return 49047u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LoginReward2CNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LoginReward2CNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
