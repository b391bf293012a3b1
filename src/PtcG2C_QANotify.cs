/*
 * Encodes and decodes a QANotify via protobuf-net under type code 49069; decoded values stay in
 * Data since Process is empty.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_QANotify : Protocol
	{
		/// <summary>
		/// Initialised up front so Serialize can run before any decode.
		/// </summary>
		public QANotify Data = new QANotify();

		public override uint GetProtoType()
		{
			return 49069u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<QANotify>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<QANotify>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
