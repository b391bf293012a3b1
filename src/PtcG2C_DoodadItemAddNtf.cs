/*
 * Wraps a DoodadItemAddNtf message under protocol type 16613. DeSerialize replaces Data with the
 * decoded message, then Process hands this object to Process_PtcG2C_DoodadItemAddNtf.
 */
using XUtliPoolLib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_DoodadItemAddNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty message so Data is never null before decoding.
		/// </summary>
		public TALNEVEX.DoodadItemAddNtf Data = new TALNEVEX.DoodadItemAddNtf();
		public override uint GetProtoType()
		{
			return 16613u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DoodadItemAddNtf>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<DoodadItemAddNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_DoodadItemAddNtf.Process(this);
		}
	}
}
