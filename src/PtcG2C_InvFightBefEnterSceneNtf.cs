/*
 * Receives an InvFightBefESpara notification and forwards it to
 * XPKInvitationDocument.EnterFightScene.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	class Process_PtcG2C_InvFightBefEnterSceneNtf
	{
		public static void Process(PtcG2C_InvFightBefEnterSceneNtf roPtc)
		{
            // Unlike the hero-battle handlers, this one passes the whole protocol object rather
            // than just Data, so EnterFightScene receives the wrapper along with its Data field.
            XDocuments.GetSpecificDocument<XPKInvitationDocument>(XPKInvitationDocument.uuID).EnterFightScene(roPtc);
		}
	}
	internal class PtcG2C_InvFightBefEnterSceneNtf : Protocol
	{
		public TALNEVEX.InvFightBefESpara Data = new TALNEVEX.InvFightBefESpara();
		public override uint GetProtoType(){return 7135u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.InvFightBefESpara>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Replaces Data with the decoded instance; Process should run only after this.
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.InvFightBefESpara>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_InvFightBefEnterSceneNtf.Process(this);
		}
	}
}
