/*
 * Wraps a MakePartnerResult message under protocol type 49652. DeSerialize replaces Data with the
 * decoded message, and Process then forwards this object to Process_PtcM2C_MakePartnerResultNtf.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_MakePartnerResultNtf : Protocol
	{
		/// <summary>
		/// Initialised empty, and DeSerialize replaces the reference.
		/// </summary>
		public TALNEVEX.MakePartnerResult Data = new TALNEVEX.MakePartnerResult();
		public override uint GetProtoType()
		{
			return 49652u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<MakePartnerResult>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<MakePartnerResult>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_MakePartnerResultNtf.Process(this);
		}
	}
}
