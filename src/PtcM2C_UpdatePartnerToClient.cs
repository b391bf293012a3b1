/*
 * Wraps an UpdatePartnerToClient message under protocol type 63692. DeSerialize replaces Data with
 * the decoded message, and Process forwards this object to Process_PtcM2C_UpdatePartnerToClient.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_UpdatePartnerToClient : Protocol
	{
		/// <summary>
		/// Starts empty, and DeSerialize assigns the decoded instance.
		/// </summary>
		public TALNEVEX.UpdatePartnerToClient Data = new TALNEVEX.UpdatePartnerToClient();
		public override uint GetProtoType()
		{
			return 63692u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UpdatePartnerToClient>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<UpdatePartnerToClient>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_UpdatePartnerToClient.Process(this);
		}
	}
}
