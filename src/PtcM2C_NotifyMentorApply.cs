/*
 * Wraps a NotifyMentorApplyData message under protocol type 61023. DeSerialize replaces Data, and
 * Process then passes this whole object to Process_PtcM2C_NotifyMentorApply.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_NotifyMentorApply : Protocol
	{
		/// <summary>
		/// Holds an empty message until DeSerialize assigns one.
		/// </summary>
		public TALNEVEX.NotifyMentorApplyData Data = new TALNEVEX.NotifyMentorApplyData();
		public override uint GetProtoType()
		{
			return 61023u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NotifyMentorApplyData>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
Data = Serializer.Deserialize<NotifyMentorApplyData>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NotifyMentorApply.Process(this);
		}
	}
}
