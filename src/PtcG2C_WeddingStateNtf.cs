/*
 * Holds a wedding state notification in Data, decoded by DeSerialize with protobuf-net. Process
 * routes the entire message through its processor to the wedding document's state handler.
 */
using System.IO;
using UnityEngine;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	internal class PtcG2C_WeddingStateNtf : Protocol
	{
		public TALNEVEX.WeddingStateNtf Data = new TALNEVEX.WeddingStateNtf();

		public override uint GetProtoType()
		{
			return 30976u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingStateNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.WeddingStateNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WeddingStateNtf.Process(this);
		}
	}
}
