/*
 * Applies a batch of red-point hints from the server. Each system id in the payload is cast to
 * XSysDefine and sent to the document that owns that system's flag. Ids without their own case go
 * to the game system manager instead. One isremove flag is shared by the whole batch. After the
 * switch, the mail id also refreshes the chat view's mail red point, and each id then has its
 * red-point state recalculated.
 */
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcM2C_HintNotifyMS
	{

		public static void Process(PtcM2C_HintNotifyMS roPtc)
		{
			for (int i = 0; i < roPtc.Data.systemid.Count; i++)
			{
				XSysDefine id = (XSysDefine)roPtc.Data.systemid[i];
				switch (id)
				{
				case XSysDefine.XSys_GuildDragon:
					XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).bCanFight = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_GuildHall_SignIn:
					// Ignores isremove: any hint for this id resets the sign-in selection to 0.
					XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID).SignInSelection = 0u;
					break;
				case XSysDefine.XSys_Qualifying:
					// Sets the flag to true whatever isremove says, as the mentorship case also
					// does, so a removal hint does not clear it here.
					XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID).RedPoint = true;
					break;
				case XSysDefine.XSys_GuildRelax_JokerMatch:
					XDocuments.GetSpecificDocument<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID).bAvaiableIconWhenShow = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_JockerKing:
					XDocuments.GetSpecificDocument<XJokerKingDocument>(XJokerKingDocument.uuID).bAvaiableIconWhenShow = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_Home:
					// This case stores the negation of the remove flag, like most others.
					HomeMainDocument.Doc.HomeMainRedDot = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_WeekNest:
					XWeekNestDocument.Doc.HadRedDot = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_Announcement:
					XDocuments.GetSpecificDocument<XAnnouncementDocument>(XAnnouncementDocument.uuID).RedPoint = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_Flower_Rank_Activity:
					XDocuments.GetSpecificDocument<XFlowerRankDocument>(XFlowerRankDocument.uuID).CanGetActivityAward = !roPtc.Data.isremove;
					break;
				case XSysDefine.XSys_Mentorship:
					XMentorshipDocument.Doc.HasRedPointOnTasks = true;
					break;
				case XSysDefine.XSys_Wedding:
					XWeddingDocument.Doc.IsHadLivenessRedPoint = !roPtc.Data.isremove;
					break;
				default:
					XSingleton<XGameSysMgr>.singleton.SetSysRedPointState(id, !roPtc.Data.isremove);
					break;
				}
				if (id == XSysDefine.XSys_Mail)
				{
					DlgBase<XChatView, XChatBehaviour>.singleton.ShowMailRedpoint();
				}
				// Runs for every id after its flag is written, so the recalculation sees the new
				// value.
				XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(id, true);
			}
		}
	}
}
