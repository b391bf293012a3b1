/*
 * Serializes HeroBattleCanUseHero from Data and deserializes it into a replacement Data object.
 * GetProtoType fixes its protocol id, and Process has nothing in its body.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HeroBattleCanUseHero : Protocol
	{
		public HeroBattleCanUseHero Data = new HeroBattleCanUseHero();

		public override uint GetProtoType()
		{
			return 49030u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HeroBattleCanUseHero>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HeroBattleCanUseHero>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
