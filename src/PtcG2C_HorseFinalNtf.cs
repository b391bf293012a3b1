/*
 * Wraps a HorseFinal message under protocol type 57969. DeSerialize replaces Data with the decoded
 * message, and Process dispatches this object to Process_PtcG2C_HorseFinalNtf.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_HorseFinalNtf : Protocol
	{
		/// <summary>
		/// Empty until DeSerialize assigns the decoded message.
		/// </summary>
		public TALNEVEX.HorseFinal Data = new TALNEVEX.HorseFinal();
		public override uint GetProtoType()
		{
			return 57969u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<HorseFinal>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<HorseFinal>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_HorseFinalNtf.Process(this);
		}
	}
}
