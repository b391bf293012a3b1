/*
 * Receives a HeroBattleTeamRoleData notification and hands the decoded payload to
 * XHeroBattleDocument.SetHeroBattleMyTeam through the static Process_ class, which holds no state
 * of its own.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_HeroBattleTeamRoleNtf
	{
		public static void Process(PtcG2C_HeroBattleTeamRoleNtf roPtc)
		{
            XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID).SetHeroBattleMyTeam(roPtc.Data);
		}
	}
	internal class PtcG2C_HeroBattleTeamRoleNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty instance, so Data is not null before the first message has been
		/// decoded.
		/// </summary>
		public TALNEVEX.HeroBattleTeamRoleData Data = new TALNEVEX.HeroBattleTeamRoleData();
		public override uint GetProtoType(){return 25720u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.HeroBattleTeamRoleData>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.HeroBattleTeamRoleData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_HeroBattleTeamRoleNtf.Process(this);
		}
	}
}
