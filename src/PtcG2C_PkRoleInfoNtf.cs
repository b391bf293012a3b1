/*
 * Wraps a PkRoleInfoNtf tagged with type code 49063, serialised by protobuf-net to and from a
 * MemoryStream; Process takes no action.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PkRoleInfoNtf : Protocol
	{
		public PkRoleInfoNtf Data = new PkRoleInfoNtf();

		public override uint GetProtoType()
		{
			return 49063u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PkRoleInfoNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			// The decoded object replaces the initial instance, discarding anything set on it
			// beforehand.
			this.Data = Serializer.Deserialize<PkRoleInfoNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
