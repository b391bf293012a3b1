/*
 * Notification protocol 30502 carrying RandomGuildBossData, read and written with protobuf;
 * processing forwards it to Process_PtcM2C_RandomGuildBossNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcM2C_RandomGuildBossNtf : Protocol
	{
		/// <summary>
		/// Starts non-null so Serialize works before any DeSerialize, which replaces it.
		/// </summary>
		public RandomGuildBossData Data = new RandomGuildBossData();

		public override uint GetProtoType()
		{
			return 30502U;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RandomGuildBossData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<RandomGuildBossData>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_RandomGuildBossNtf.Process(this);
		}
	}
}
