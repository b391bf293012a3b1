/*
 * Checks how the client reacts to error replies and follow-up actions around invites, the event
 * inbox and a watched friend's menu. An invite-list reply with an error shows its text and keeps
 * the earlier list. The inbox's ignore-all empties the invite rows only on success and sends
 * nothing once none are left. Each of nine error codes maps to its own tip. The friend menu swaps
 * its Block and Unblock buttons as the server confirms each change. Each test starts an online
 * server, queues a reply before the action that sends its request, and waits frames for the
 * effect. Singleton dialogs are unloaded before showing so they bind to the new client's
 * documents.
 */
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class ErrorInviteMenuTests
	{
		/// <summary>
		/// Message types of the invite-list and invite-history requests, used to queue replies and
		/// count sent frames.
		/// </summary>
		private const uint InviteList = 45295u;
		private const uint InvHistory = 29978u;

		/// <summary>
		/// Queues the serialized reply for the next request of that type. It must come before the
		/// action that sends the request.
		/// </summary>
		private static void Reply<T>(GameServer.GameServer server, uint type, T res)
		{
			server.QueueReply(type, GameStart.Bytes(res));
		}

		[Fact]
		public void InviteRepliesWithAnErrorShowItAndKeepTheListsAndIgnoreAllEmptiesTheInbox()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// An earlier tip is hidden so TipIs sees only the tip this test causes.
				GameStart.HideTip();
				XTeamInviteDocument invites = GameStart.Doc<XTeamInviteDocument>(XTeamInviteDocument.uuID);
				XRandomBossDocument boss = GameStart.Doc<XRandomBossDocument>(XRandomBossDocument.uuID);
				TeamInviteListRes good = new TeamInviteListRes();
				good.recommend.Add(new TeamInvRoleInfoNew { roleid = 7UL, rolename = "Aria" });
				Reply(server, InviteList, good);
				boss.ReqInviteList();
				// The first, successful reply fills the first invite list with one recommended
				// role.
				Assert.True(GameStart.FramesUntil(() => invites.InviteLists[0].Count == 1));
				Reply(server, InviteList, new TeamInviteListRes { ret = ErrorCode.ERR_SHOP_LACKMONEY });
				boss.ReqInviteList();
				GameStart.TipIs("Not enough money");
				// The error reply leaves the list from the earlier reply in place.
				Assert.Equal("Aria", invites.InviteLists[0][0].name);

				XEventHintDocument hint = GameStart.Doc<XEventHintDocument>(XEventHintDocument.uuID);
				// The inbox holds one friend application and one unhandled invite, which makes two
				// entries in the hint document's list.
				GetAllNotfyInfoRes inbox = new GetAllNotfyInfoRes { applyList = new FriendApplyList(), inheritList = new ReqGuildInheritInfoRes(), inviteList = new InvHistoryRes() };
				inbox.applyList.applylist.Add(new Friend2Client { roleid = 11UL, name = "Ann" });
				inbox.inviteList.invUnfH.Add(new TeamInvite { inviteID = 3UL, invfromrolename = "Bo", teambrief = new TeamBrief { expID = 61001u } });
				Reply(server, new RpcC2M_GetAllNotfyInfo().GetRpcType(), inbox);
				// Dialogs loaded by an earlier client hold its documents: each is loaded afresh.
				XEventHintView view = DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton;
				view.UnLoad();
				view.SetVisible(true, true);
				Assert.True(GameStart.FramesUntil(() => hint.InviteList.Count == 2));
				Reply(server, InvHistory, new InvHistoryRes { ret = ErrorCode.ERR_FAILED });
				view.uiBehaviour.BtnIgnore.gameObject.SendMessage("OnClick");
				GameStart.TipIs("Operation failed");
				// The ignore-all press sends INVH_UNF_IGNORE_ALL even though this reply fails.
				Assert.Equal(InvHReqType.INVH_UNF_IGNORE_ALL, GameStart.Sent<InvHistoryArg>(server, InvHistory).type);
				Reply(server, InvHistory, new InvHistoryRes { ret = ErrorCode.ERR_INVALID_REQUEST });
				view.uiBehaviour.BtnIgnore.gameObject.SendMessage("OnClick");
				GameStart.TipIs("The request was refused: XMainClient.Process_RpcC2M_InvHistoryC2MReq");
				// After two failed replies, both inbox entries remain.
				Assert.Equal(2, hint.InviteList.Count);
				Reply(server, InvHistory, new InvHistoryRes());
				view.uiBehaviour.BtnIgnore.gameObject.SendMessage("OnClick");
				Transform rows = view.uiBehaviour.WrapContent.gameObject.transform;
				// The successful reply removes the invite: the second row hides and the friend
				// application stays first.
				Assert.True(GameStart.FramesUntil(() => !rows.GetChild(1).gameObject.activeSelf));
				Assert.Equal("Ann", GameStart.Label(rows.GetChild(0), "Name"));
				// Nothing is left to ignore: a third press sends no request.
				view.uiBehaviour.BtnIgnore.gameObject.SendMessage("OnClick");
				GameStart.Frames(5);
				// Three requests in all: two failed and one succeeded, and the fourth press sent
				// none.
				Assert.Equal(3, GameStart.Count(server, InvHistory));
				view.UnLoad();
			}
		}

		[Fact]
		public void EachOfTheNineErrorCodesShowsItsText()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// Texts and codes are paired by index, so their order must match.
				string[] texts =
				{
					"This feature is not open yet", "Something went wrong", "The game version is out of date; update it",
					"The server is full; you are in the queue", "Not enough fire to draw", "Not enough hearts to draw",
					"Enter your protection password first", "The infusion failed", "The infusion with a ticket failed"
				};
				ErrorCode[] codes =
				{
					ErrorCode.ERR_SYS_NOTOPEN, ErrorCode.ERR_UNKNOWN, ErrorCode.ERR_VERSION_FAILED, ErrorCode.ERR_ACCOUNT_QUEUING,
					ErrorCode.ERR_PANDORA_LACKOF_FIRE, ErrorCode.ERR_PANDORA_LACKOF_HEART, ErrorCode.ERR_PASSWORDPROTECT_VERIFYED,
					ErrorCode.ERR_PYSCHICFAIL, ErrorCode.ERR_TICKETPYSCHICFAIL
				};
				for (int i = 0; i < codes.Length; i++)
				{
					Reply(server, InviteList, new TeamInviteListRes { ret = codes[i] });
					GameStart.Doc<XRandomBossDocument>(XRandomBossDocument.uuID).ReqInviteList();
					GameStart.TipIs(texts[i]);
				}
			}
		}

		[Fact]
		public void TheMenuOfAWatchedFriendBlocksAndUnblocksThroughItsButtons()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RecruitRequestRes friends = new RecruitRequestRes();
				friends.recruitlist.Add(new RecruitDataOne { roleid = 5UL, rolename = "Cid" });
				Reply(server, new RpcC2G_RecruitRequest().GetRpcType(), friends);
				AssemblyFriendsDlg dlg = DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton;
				dlg.UnLoad();
				dlg.SetVisible(true, true);
				Transform list = dlg.uiBehaviour.transform.Find("Bg/List");
				Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.RankPool.ActiveCount == 1));
				Transform row = null;
				// Scans for the first active row. The loop relies on the wait above having seen
				// one active pool row.
				for (int i = 0; row == null; i++)
				{
					row = list.GetChild(i).gameObject.activeSelf ? list.GetChild(i) : null;
				}
				uint appearance = new RpcC2M_GetUnitAppearanceNew().GetRpcType();
				// The appearance reply carries the same role id, so the menu that opens is for
				// that friend.
				Reply(server, appearance, new GetUnitAppearanceRes { UnitAppearance = new UnitAppearance { uID = 5UL } });
				GameStart.Click(row, "WatchBtn");
				Assert.Equal(5UL, GameStart.Sent<GetUnitAppearanceArg>(server, appearance).roleid);
				XCharacterCommonMenuView menu = DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton;
				Assert.True(GameStart.FramesUntil(() => menu.IsVisible()));
				Assert.True(menu.uiBehaviour.m_BlockBtn.IsVisible());
				Assert.False(menu.uiBehaviour.m_UnblockBtn.IsVisible());
				Assert.False(menu.uiBehaviour.m_BlockedSign.IsVisible());

				// Queues the add-to-blacklist reply naming the same role before the Block press.
				Reply(server, 265u, new AddBlackListRes { black = 5UL });
				GameStart.Click(menu.uiBehaviour.transform, "Block");
				Assert.Equal(5UL, GameStart.Sent<AddBlackListArg>(server, 265u).otherroleid);
				Assert.True(GameStart.FramesUntil(() => menu.uiBehaviour.m_UnblockBtn.IsVisible()));
				Assert.False(menu.uiBehaviour.m_BlockBtn.IsVisible());
				Assert.True(menu.uiBehaviour.m_BlockedSign.IsVisible());

				// The earlier tip is cleared so the "Done" checked below comes from the unblock
				// reply.
				GameStart.HideTip();
				// Queues an empty remove-from-blacklist reply before the Unblock press.
				Reply(server, 38702u, new RemoveBlackListRes());
				GameStart.Click(menu.uiBehaviour.transform, "Unblock");
				Assert.Equal(5UL, GameStart.Sent<RemoveBlackListArg>(server, 38702u).otherroleid);
				Assert.True(GameStart.FramesUntil(() => menu.uiBehaviour.m_BlockBtn.IsVisible()));
				Assert.False(menu.uiBehaviour.m_UnblockBtn.IsVisible());
				Assert.False(menu.uiBehaviour.m_BlockedSign.IsVisible());
				Assert.Equal("Done", GameStart.TipText);
				// Both singleton dialogs are unloaded so a later test loads them against its own
				// client.
				menu.UnLoad();
				dlg.UnLoad();
			}
		}
	}
}
