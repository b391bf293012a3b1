/*
 * Serializes a LeagueBattleOneResultNtf held in Data with protobuf-net. Process passes this object
 * on to Process_PtcG2C_LeagueBattleOneResultNft.Process, which gets the payload as the last
 * DeSerialize left it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LeagueBattleOneResultNft : Protocol
	{
		public LeagueBattleOneResultNtf Data = new LeagueBattleOneResultNtf();

		public override uint GetProtoType()
		{
			return 70605u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeagueBattleOneResultNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeagueBattleOneResultNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LeagueBattleOneResultNft.Process(this);
		}
	}
}
