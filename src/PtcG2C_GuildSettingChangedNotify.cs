/*
 * Carries a guild-settings notice. Serialize and DeSerialize convert Data to and from protobuf,
 * and Process hands the object to the settings handler, so DeSerialize must run first or the
 * handler sees an empty default Data.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class PtcG2C_GuildSettingChangedNotify : Protocol
	{
		public TALNEVEX.GuildSettingChanged Data = new TALNEVEX.GuildSettingChanged();

		public override uint GetProtoType()
		{
			return 63721U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GuildSettingChanged>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildSettingChanged>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GuildSettingChangedNotify.Process(this);
		}
	}
}
