/*
 * Receives a LeagueBattleLoadInfoNtf into Data through DeSerialize. Process then calls
 * Process_PtcG2C_LeagueBattleLoadInfoNtf.Process with this object, so the handler relies on Data
 * being decoded before Process runs.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeagueBattleLoadInfoNtf : Protocol
	{
		public LeagueBattleLoadInfoNtf Data = new LeagueBattleLoadInfoNtf();

		public override uint GetProtoType()
		{
			return 70604u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleLoadInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeagueBattleLoadInfoNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LeagueBattleLoadInfoNtf.Process(this);
		}
	}
}
