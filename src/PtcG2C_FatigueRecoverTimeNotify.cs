/*
 * Moves a FatigueRecoverTimeNotify between the stream and Data using protobuf-net's generic
 * Serialize and Deserialize. Process is empty, so handling one through Process updates nothing
 * outside this object.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_FatigueRecoverTimeNotify : Protocol
	{
		public FatigueRecoverTimeNotify Data = new FatigueRecoverTimeNotify();

		public override uint GetProtoType()
		{
			return 49018u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<FatigueRecoverTimeNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<FatigueRecoverTimeNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
