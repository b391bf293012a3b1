/*
 * Maps type code 49058 to an OnTransferWall payload, converted to and from bytes by protobuf-net;
 * Process is a no-op, so decoded data stays in Data.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_OnTransferWall : Protocol
	{
		/// <summary>
		/// Public and mutable, so callers may fill it before Serialize or read it after
		/// DeSerialize.
		/// </summary>
		public OnTransferWall Data = new OnTransferWall();

		public override uint GetProtoType()
		{
			return 49058u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<OnTransferWall>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<OnTransferWall>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
