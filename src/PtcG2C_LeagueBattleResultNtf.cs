/*
 * Reads a LeagueBattleResultNtf into Data with DeSerialize and writes it with Serialize. Process
 * hands this instance to Process_PtcG2C_LeagueBattleResultNtf.Process instead of handling the
 * result itself.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeagueBattleResultNtf : Protocol
	{
		public LeagueBattleResultNtf Data = new LeagueBattleResultNtf();

		public override uint GetProtoType()
		{
			return 70606u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleResultNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeagueBattleResultNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LeagueBattleResultNtf.Process(this);
		}
	}
}
