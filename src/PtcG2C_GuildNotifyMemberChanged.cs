/*
 * Carries a guild member-changed notice as a protobuf GuildMemberInfo. After DeSerialize replaces
 * Data, Process forwards this object to its handler, which does nothing with it.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class PtcG2C_GuildNotifyMemberChanged : Protocol
	{
		public TALNEVEX.GuildMemberInfo Data = new TALNEVEX.GuildMemberInfo();

		public override uint GetProtoType()
		{
			return 5957U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GuildMemberInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildMemberInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GuildNotifyMemberChanged.Process(this);
		}
	}
}
