/*
 * Message class for a WatchBattleData payload: it returns a fixed type number, encodes and decodes
 * Data with protobuf-net, and its Process forwards itself to Process_PtcG2C_WatchBattleInfoNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WatchBattleInfoNtf : Protocol
	{
		public TALNEVEX.WatchBattleData Data = new TALNEVEX.WatchBattleData();

		public override uint GetProtoType()
		{
			return 23415u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WatchBattleData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Data is replaced by the newly decoded object.
			this.Data = Serializer.Deserialize<TALNEVEX.WatchBattleData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WatchBattleInfoNtf.Process(this);
		}
	}
}
