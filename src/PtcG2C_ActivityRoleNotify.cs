/*
 * Message whose ActivityRoleNotify body is written and read through protobuf-net under the type
 * number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_ActivityRoleNotify : Protocol
	{
		public ActivityRoleNotify Data = new ActivityRoleNotify();

		public override uint GetProtoType()
		{
			return 49000u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ActivityRoleNotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Deserialize builds a new object, so Data is replaced rather than filled in.
			this.Data = Serializer.Deserialize<ActivityRoleNotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
