/*
 * Message whose BattleResultNtf body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_BattleResultNtf : Protocol
	{
		public BattleResultNtf Data = new BattleResultNtf();

		public override uint GetProtoType()
		{
			return 49003u;
		}

		public override void Serialize(MemoryStream stream)
		{
			// Writes the current Data to the stream in protobuf form.
			Serializer.Serialize<BattleResultNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<BattleResultNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
