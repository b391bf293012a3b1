/*
 * Wraps a GCFZhanLingPara message under protocol type 14402. DeSerialize swaps in the decoded
 * Data, and Process then passes this object to its Process_ handler.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcG2C_GCFZhanLingNotify : Protocol
	{
		/// <summary>
		/// Initialised empty, so Serialize works before any decode.
		/// </summary>
		public TALNEVEX.GCFZhanLingPara Data = new TALNEVEX.GCFZhanLingPara();
		public override uint GetProtoType()
		{
			return 14402u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GCFZhanLingPara>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<GCFZhanLingPara>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GCFZhanLingNotify.Process(this);
		}
	}
}
