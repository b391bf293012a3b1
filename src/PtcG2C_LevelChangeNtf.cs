using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LevelChangeNtf : Protocol
	{
		public LevelChangeNtf Data = new LevelChangeNtf();

		public override uint GetProtoType()
		{
			return 49045u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LevelChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LevelChangeNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
