/*
 * Handles a server notification about recruit mail by asking the invite code event document to
 * show its open tips. DeSerialize decodes the RecruitMailData payload into Data before Process
 * dispatches it.
 */
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using System.Diagnostics;

namespace XMainClient
{
	class PtcG2C_RecruitMailNtf : Protocol
	{
		public PtcG2C_RecruitMailNtf()
		{
		}

		/// <summary>
		/// Replaced by DeSerialize when a message arrives, so the empty instance is only the
		/// starting value.
		/// </summary>
		public TALNEVEX.RecruitMailData Data = new TALNEVEX.RecruitMailData();

		public override uint GetProtoType()
		{
			return 53412u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.RecruitMailData>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.RecruitMailData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_RecruitMailNtf.Process(this);
		}
	}

	class Process_PtcG2C_RecruitMailNtf
	{
		public static void Process(PtcG2C_RecruitMailNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID).ShowOpenTips();
		}
	}
}
