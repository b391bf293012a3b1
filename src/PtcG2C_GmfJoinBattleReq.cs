/*
 * Message class for a GmfJoinBattleArg payload: it returns a fixed type number, encodes and
 * decodes Data with protobuf-net, and its Process forwards itself to
 * Process_PtcG2C_GmfJoinBattleReq.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_GmfJoinBattleReq : Protocol
	{
		public TALNEVEX.GmfJoinBattleArg Data = new TALNEVEX.GmfJoinBattleArg();

		public override uint GetProtoType()
		{
			return 19954u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GmfJoinBattleArg>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with the newly decoded object.
			this.Data = Serializer.Deserialize<TALNEVEX.GmfJoinBattleArg>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GmfJoinBattleReq.Process(this);
		}
	}
}
