/*
 * Decodes an EnterSceneCoolDownNotify into Data. Process then passes this whole protocol object to
 * Process_PtcG2C_EnterSceneCoolDownNotify.Process, and Data holds the decoded payload only if
 * DeSerialize ran first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_EnterSceneCoolDownNotify : Protocol
	{
		public EnterSceneCoolDownNotify Data = new EnterSceneCoolDownNotify();

		public override uint GetProtoType()
		{
			return 11722u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EnterSceneCoolDownNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<EnterSceneCoolDownNotify>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_EnterSceneCoolDownNotify.Process(this);
		}
	}
}
