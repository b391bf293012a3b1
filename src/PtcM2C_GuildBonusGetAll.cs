/*
 * Wraps GuildBonusGetAllData with protobuf-net serialization; processing forwards to the handler
 * that passes its bonusID to the red packet document.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_GuildBonusGetAll : Protocol
	{
		public GuildBonusGetAllData Data = new GuildBonusGetAllData();

		public override uint GetProtoType()
		{
			return 55177u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize replaces Data, so the initial empty object is discarded.
			Data = Serializer.Deserialize<GuildBonusGetAllData>(stream);
		}

		public override void Process()
		{
            Process_PtcM2C_GuildBonusGetAll.Process(this);
		}
	}
}
