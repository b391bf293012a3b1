using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SelectRoleNtf : Protocol
	{
		public SelectRoleNtf Data = new SelectRoleNtf();

		public override uint GetProtoType()
		{
			return 49080u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SelectRoleNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SelectRoleNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
