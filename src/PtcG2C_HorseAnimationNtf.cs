/*
 * Reads or writes a HorseAnimationNtf through the single Data field. DeSerialize discards the
 * previous instance for the decoded one, and Process has no statements, so it triggers nothing.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_HorseAnimationNtf : Protocol
	{
		public HorseAnimationNtf Data = new HorseAnimationNtf();

		public override uint GetProtoType()
		{
			return 49033u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseAnimationNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<HorseAnimationNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
