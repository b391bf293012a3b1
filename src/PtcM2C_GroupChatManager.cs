/*
 * Carries the group-chat manager push. Data is read with protobuf-net, and Process gives the
 * message to the handler that forwards it to ResChangePlayer.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcM2C_GroupChatManager : Protocol
	{
		/// <summary>
		/// Default empty instance, overwritten by each call to DeSerialize.
		/// </summary>
		public TALNEVEX.GroupChatManagerPtc Data = new TALNEVEX.GroupChatManagerPtc();

		public override uint GetProtoType()
		{
			return 17710u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatManagerPtc>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GroupChatManagerPtc>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GroupChatManager.Process(this);
		}
	}
}
