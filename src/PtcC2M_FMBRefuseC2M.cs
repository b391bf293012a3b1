/*
 * A send-only protocol whose FMBRes payload is written and read with protobuf-net. Calling Process
 * throws, so instances are only for sending.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcC2M_FMBRefuseC2M : Protocol
	{
		public PtcC2M_FMBRefuseC2M()
		{
		}

		public override uint GetProtoType()
		{
            return 44407;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<FMBRes>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<FMBRes>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}

		/// <summary>
		/// Serialize writes this object as it stands, so its fields must be set before sending.
		/// </summary>
		public FMBRes Data = new FMBRes();
	}
}
