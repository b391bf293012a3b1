/*
 * Receives a HeroBattleTeamMsg notification and passes the decoded payload to
 * XHeroBattleDocument.SetHeroBattleTeamData.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleTeamMsgNtf
	{
		public static void Process(PtcG2C_HeroBattleTeamMsgNtf roPtc)
		{
            // Only the payload is passed on, not the protocol object itself.
            XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).SetHeroBattleTeamData(roPtc.Data);
		}
	}
	internal class PtcG2C_HeroBattleTeamMsgNtf : Protocol
	{
		public TALNEVEX.HeroBattleTeamMsg Data = new TALNEVEX.HeroBattleTeamMsg();
		public override uint GetProtoType(){return 1414u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleTeamMsg>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleTeamMsg>(stream);
		}
		/// <summary>
		/// Process must run after DeSerialize; before that, Data is only the empty instance created
		/// by the field initializer.
		/// </summary>
		public override void Process()
		{
			Process_PtcG2C_HeroBattleTeamMsgNtf.Process(this);
		}
	}
}
