/*
 * Wraps a CheckinInfoNotify payload for the protocol layer. DeSerialize swaps Data for a freshly
 * decoded instance, Serialize writes the current Data back, and Process takes no action on it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_CheckinInfoNotify : Protocol
	{
		public CheckinInfoNotify Data = new CheckinInfoNotify();

		public override uint GetProtoType()
		{
			return 49010u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<CheckinInfoNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<CheckinInfoNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
