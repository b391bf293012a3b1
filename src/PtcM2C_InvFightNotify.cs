/*
 * Wraps an InvFightPara message under protocol type 38172. DeSerialize swaps in the decoded Data,
 * and Process hands the whole object to Process_PtcM2C_InvFightNotify.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_InvFightNotify : Protocol
	{
		/// <summary>
		/// Starts empty, and DeSerialize assigns a fresh instance.
		/// </summary>
		public TALNEVEX.InvFightPara Data = new TALNEVEX.InvFightPara();
		public override uint GetProtoType()
		{
			return 38172u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<InvFightPara>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<InvFightPara>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_InvFightNotify.Process(this);
		}
	}
}
