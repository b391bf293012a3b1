using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Carries the server's startup type. Serialize and DeSerialize move Data through protobuf-net,
	/// and Process hands the message to the login-side handler.
	/// </summary>
	internal class PtcG2C_NotifyStartUpTypeToClient : Protocol
	{
		/// <summary>
		/// Starts as an empty instance; DeSerialize swaps in a freshly parsed object rather than
		/// filling this one.
		/// </summary>
		public TALNEVEX.NotifyStartUpTypeToClient Data = new TALNEVEX.NotifyStartUpTypeToClient();

		public override uint GetProtoType()
		{
			return 64412u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NotifyStartUpTypeToClient>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NotifyStartUpTypeToClient>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_NotifyStartUpTypeToClient.Process(this);
		}
	}
}
