/*
 * Carries a PkTimeoutNtfData payload, whose type name differs from the class name, under type code
 * 49064 via protobuf-net; Process does nothing with it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_PkTimeoutNtf : Protocol
	{
		/// <summary>
		/// Default-constructed so Serialize has an object to write before any read.
		/// </summary>
		public PkTimeoutNtfData Data = new PkTimeoutNtfData();

		public override uint GetProtoType()
		{
			return 49064u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<PkTimeoutNtfData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<PkTimeoutNtfData>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
