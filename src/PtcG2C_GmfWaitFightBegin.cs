/*
 * Converts a GmfWaitFightBegin between Data and the MemoryStream with protobuf-net. The Process
 * override does no work on the decoded Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_GmfWaitFightBegin : Protocol
	{
		public GmfWaitFightBegin Data = new GmfWaitFightBegin();

		public override uint GetProtoType()
		{
			return 49026u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GmfWaitFightBegin>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<GmfWaitFightBegin>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
