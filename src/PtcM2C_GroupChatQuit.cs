/*
 * Carries the group-chat quit push. protobuf-net decodes Data, and Process routes the message to
 * the handler that calls ResQuitGroup.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcM2C_GroupChatQuit : Protocol
	{
		/// <summary>
		/// Starts empty; DeSerialize assigns a new parsed object.
		/// </summary>
		public TALNEVEX.GroupChatQuitPtc Data = new TALNEVEX.GroupChatQuitPtc();

		public override uint GetProtoType()
		{
			return 56654u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatQuitPtc>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GroupChatQuitPtc>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GroupChatQuit.Process(this);
		}
	}
}
