/*
 * Holds one WeekEnd4v4RoleDataNtf message in Data and reads or writes it with protobuf-net;
 * Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_WeekEnd4v4RoleDataNtf : Protocol
	{
		public WeekEnd4v4RoleDataNtf Data = new WeekEnd4v4RoleDataNtf();

		public override uint GetProtoType()
		{
			return 49103u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<WeekEnd4v4RoleDataNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// Replaces Data with a new object rather than filling the old one.
			this.Data = Serializer.Deserialize<WeekEnd4v4RoleDataNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
