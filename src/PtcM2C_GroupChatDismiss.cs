/*
 * Carries the group-chat dismiss push. protobuf-net fills Data from the stream, and Process
 * delegates to the static handler, which reads the group and role ids.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcM2C_GroupChatDismiss : Protocol
	{
		/// <summary>
		/// Starts empty, then is replaced by the object DeSerialize parses.
		/// </summary>
		public TALNEVEX.GroupChatDismissPtc Data = new TALNEVEX.GroupChatDismissPtc();

		public override uint GetProtoType()
		{
			return 18973u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GroupChatDismissPtc>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GroupChatDismissPtc>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GroupChatDismiss.Process(this);
		}
	}
}
