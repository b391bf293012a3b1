/*
 * Pairs the FetchEnemyDoodadNtf contract with its protocol id. DeSerialize overwrites Data with a
 * decoded copy, Serialize emits the present Data, and Process takes no further step.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FetchEnemyDoodadNtf : Protocol
	{
		public FetchEnemyDoodadNtf Data = new FetchEnemyDoodadNtf();

		public override uint GetProtoType()
		{
			return 49019u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FetchEnemyDoodadNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FetchEnemyDoodadNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
