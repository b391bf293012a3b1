/*
 * Decodes a LeagueBattleBaseDataNtf into Data. Process forwards this protocol object to
 * Process_PtcG2C_LeagueBattleBaseDataNtf.Process, which gets the payload as the last DeSerialize
 * left it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeagueBattleBaseDataNtf : Protocol
	{
		public LeagueBattleBaseDataNtf Data = new LeagueBattleBaseDataNtf();

		public override uint GetProtoType()
		{
			return 70603u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleBaseDataNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeagueBattleBaseDataNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LeagueBattleBaseDataNtf.Process(this);
		}
	}
}
