/*
 * Wraps a GmfRoleDatas payload: it reports a fixed type number, encodes and decodes Data with
 * protobuf-net, and its Process forwards itself to Process_PtcG2C_GmfBaseDataNtf.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_GmfBaseDataNtf : Protocol
	{
		/// <summary>
		/// Created empty, so Data is never null before the first decode.
		/// </summary>
		public TALNEVEX.GmfRoleDatas Data = new TALNEVEX.GmfRoleDatas();

		public override uint GetProtoType()
		{
			return 4338u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GmfRoleDatas>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.GmfRoleDatas>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GmfBaseDataNtf.Process(this);
		}
	}
}
