/*
 * Checks the event hint inbox, the share dialog, the questionnaire, the tutorial login flags and
 * the invite-code assembly dialogs by driving the client, mostly online against a test server.
 * Online tests queue the server's reply, act through a document call or a simulated OnClick, run
 * frames with FramesUntil until the request frame or the UI change appears, and decode what the
 * server received. Helpers build a common inbox reply, reopen the inbox view, wait for the n-th
 * questionnaire frame and list the shown task rows. Several tests unload or hide dialogs and
 * restore the language area so the next test starts from the same state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EventHintTests
	{
		/// <summary>
		/// Fetched from XDocuments on each read rather than kept in a field.
		/// </summary>
		private static XShareGameDocument ShareDoc
		{
			get { return XDocuments.GetSpecificDocument<XShareGameDocument>(XShareGameDocument.uuID); }
		}

		/// <summary>
		/// Waits until exactly count questionnaire reward frames have arrived and returns the last
		/// of them; for a count of 2 that is frames[1]. If a frame beyond count arrives, the wait
		/// fails.
		/// </summary>
		private static ReqQuestionnaireRewardData Sent(GameServer.GameServer server, int count)
		{
			uint type = new PtcC2G_ReqQuestionnaireReward().GetProtoType();
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count == count));
			List<GameServer.ReceivedFrame> frames = server.Received.FindAll(f => f.Type == type);
			return GameStart.Message<ReqQuestionnaireRewardData>(frames[count - 1].Data);
		}

		[Fact]
		public void SharingShowsThePictureWhichSaveAndShareHandToThePlatform()
		{
			// Start clears the server setting, so this test runs the client with no server.
			GameStart.Start();
			GameStart.HideTip();
			PlatformSDK.XPlatform platform = XSingleton<XUpdater.XUpdater>.singleton.XPlatform;
			// The screenshot path is read first so it can be compared with what the platform is
			// handed.
			string file = XSingleton<XScreenShotMgr>.singleton.FilePath;
			XShareGameView view = DlgBase<XShareGameView, ShareGameBehaviour>.singleton;
			// Neither 2 nor 5 is put into the shared lists, so the reward tips show, unlike the
			// shared pair in ASharedPairShowsNoRewardTips.
			ShareDoc.DoShareGamePic(2u, 5u, true);
			Assert.True(view.IsVisible());
			Assert.True(view.uiBehaviour.spTips.IsVisible());
			GameStart.Click(view.uiBehaviour.transform, "Bg/choice1");
			// Saving hands the screenshot path to the platform as its newest saved picture, and
			// the file is on disk; choice2 does the same for shared pictures.
			Assert.Equal(file, platform.SavedPictures[platform.SavedPictures.Count - 1]);
			Assert.Equal("The picture is saved", GameStart.TipText);
			Assert.True(File.Exists(file));
			GameStart.Click(view.uiBehaviour.transform, "Bg/choice2");
			Assert.Equal(file, platform.SharedPictures[platform.SharedPictures.Count - 1]);
			GameStart.Click(view.uiBehaviour.transform, "Bg/Close");
			Assert.False(view.IsVisible());
		}

		[Fact]
		public void QuestionnaireSendsItsRewardRequestAndTellsThePlatform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.Reqward);
				Assert.Equal(QuestionnaireOption.ReqReward, Sent(server, 1).client_option);
				// The reward request also adds a Market_Score entry to the platform's extra game
				// data.
				Assert.Contains(XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData, d => d.Key == "Market_Score");
			}
		}

		[Fact]
		public void RedpointLoginFlagsKeepTheTutorialGiftsUntilReset()
		{
			GameStart.Start();
			XRedpointLoginFlagDocument flags = XSingleton<XRedpointLoginFlagDocument>.singleton;
			// firstLoginBag is cleared first so the reset below can be seen to set it back to
			// true.
			flags.firstLoginBag = false;
			flags.AddTutorialFlag(7u);
			// Adding the same id twice is accepted; afterwards the added id 7 reads false and the
			// never-added 8 reads true.
			flags.AddTutorialFlag(7u);
			Assert.False(flags.GetTutorialFlagById(7u));
			Assert.True(flags.GetTutorialFlagById(8u));
			// After the reset, 7 reads true again, firstLoginBag is true and firstEnterMainCity is
			// false.
			flags.ResetAllFlag();
			Assert.True(flags.GetTutorialFlagById(7u));
			Assert.True(flags.firstLoginBag);
			Assert.False(flags.firstEnterMainCity);
		}

		[Fact]
		public void LowScoreTipsAndClosingSendsTheirOwnOptionsWithoutThePlatform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// The number of platform data entries before the calls; it must be unchanged after
				// both, so neither option adds to the platform data.
				int told = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData.Count;
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.LowScore);
				// Sent(server, 1) and then Sent(server, 2) read the first and second questionnaire
				// frames, each with its own option.
				Assert.Equal(QuestionnaireOption.LowScore, Sent(server, 1).client_option);
				Assert.Equal("Thanks for your rating; tell us how we can do better", GameStart.TipText);
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.CloseWindow);
				Assert.Equal(QuestionnaireOption.CloseWindow, Sent(server, 2).client_option);
				Assert.Equal(told, XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData.Count);
			}
		}

		[Fact]
		public void QuestionnairePushShowsItOnlyInTheJapaneseArea()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				uint push = new PtcG2C_PushQuestionnaireNtf().GetProtoType();
				XLanguageSettingHelper area = XSingleton<XLanguageSettingHelper>.singleton;
				// Shown state is cleared here and again at the end, along with a return to the CN
				// area, so neither carries into other tests through the singletons.
				XQuestionnaireDocument.Doc.SetOnShow(false);
				area.CurrentArea = XLanguageSettingHelper.Area.CN;
				server.Push(push, GameStart.Bytes(new PushQuestionnaireData()));
				// The CN case has no change to wait for, so a fixed 20 frames run before checking
				// that the questionnaire stayed hidden.
				GameStart.Frames(20);
				Assert.False(XQuestionnaireDocument.Doc.GetOnshow());
				area.CurrentArea = XLanguageSettingHelper.Area.JP;
				server.Push(push, GameStart.Bytes(new PushQuestionnaireData()));
				Assert.True(GameStart.FramesUntil(() => XQuestionnaireDocument.Doc.GetOnshow()));
				area.CurrentArea = XLanguageSettingHelper.Area.CN;
				XQuestionnaireDocument.Doc.SetOnShow(false);
			}
		}

		[Fact]
		public void ASharedPairShowsNoRewardTips()
		{
			GameStart.Start();
			DlgBase<XShareGameView, ShareGameBehaviour>.singleton.SetVisible(false, true);
			ShareDoc.sharedType.Add(1u);
			ShareDoc.sharedId.Add(1u);
			// With type 1 and id 1 both already in the shared lists, the reward tips stay hidden.
			ShareDoc.DoShareGamePic(1u, 1u, false);
			Assert.False(DlgBase<XShareGameView, ShareGameBehaviour>.singleton.uiBehaviour.spTips.IsVisible());
		}

		private static XInviteCodeEventDocument InviteDoc
		{
			get { return XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID); }
		}

		private static GetAllNotfyInfoRes Inbox()
		{
			// Two friend applications (11 Ann, 12 Bob) and one mentor offer (21 Mentor, level 40),
			// with an empty invite list; the friend rows come first, so Mentor is row 2.
			GetAllNotfyInfoRes res = new GetAllNotfyInfoRes { applyList = new FriendApplyList(), inheritList = new ReqGuildInheritInfoRes(), inviteList = new InvHistoryRes() };
			res.applyList.applylist.Add(new Friend2Client { roleid = 11, name = "Ann" });
			res.applyList.applylist.Add(new Friend2Client { roleid = 12, name = "Bob" });
			res.inheritList.data.Add(new InheritData { roleId = 21, name = "Mentor", lvl = 40 });
			return res;
		}

		// The inbox opened afresh on the server's reply, its rows once the first one shows.
		private static Transform OpenInbox(GameServer.GameServer server, GetAllNotfyInfoRes inbox)
		{
			server.QueueReply(new RpcC2M_GetAllNotfyInfo().GetRpcType(), GameStart.Bytes(inbox));
			XEventHintView view = DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton;
			// Unloading before showing means each call opens a newly loaded view.
			view.UnLoad();
			view.SetVisible(true, true);
			Transform rows = view.uiBehaviour.WrapContent.gameObject.transform;
			// The wait for row 0 to be active means the reply has filled the list by the time the
			// rows are returned.
			GameStart.Row(rows, 0);
			return rows;
		}

		[Fact]
		public void RefuseAllAnsweredWithSuccessEmptiesTheInboxAndARefusedReplyKeepsItWithItsTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				uint friend = new RpcC2M_DoAddFriendNew().GetRpcType();
				uint mentor = new RpcC2M_DelGuildInherit().GetRpcType();
				Transform rows = OpenInbox(server, Inbox());
				XEventHintViewBehaviour ui = DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton.uiBehaviour;
				Assert.Equal("Mentor", GameStart.Label(GameStart.Row(rows, 2), "Name"));
				// Agreeing to Ann sends AgreeApply for role 11 and drops her row, so Bob moves up
				// to row 0.
				GameStart.Click(rows.GetChild(0), "BtnAgree");
				DoAddFriendArg agree = GameStart.Sent<DoAddFriendArg>(server, friend);
				Assert.Equal(new object[] { FriendOpType.Friend_AgreeApply, 11UL }, new object[] { agree.op, agree.roleid.Single() });
				Assert.Equal("Bob", GameStart.Label(rows.GetChild(0), "Name"));

				// Both replies to the refuse-all are queued with ERR_FAILED before BtnDeny is
				// pressed.
				server.QueueReply(friend, GameStart.Bytes(new DoAddFriendRes { errorcode = ErrorCode.ERR_FAILED }));
				server.QueueReply(mentor, GameStart.Bytes(new DelGuildInheritRes { errorcode = ErrorCode.ERR_FAILED }));
				ui.BtnDeny.gameObject.SendMessage("OnClick");
				GameStart.TipIs("Operation failed");
				Assert.True(GameStart.FramesUntil(() => GameStart.Count(server, mentor) == 1));
				// Sent returns the newest frame of the type, so this reads the refusal of Bob
				// (12), not the earlier agreement.
				DoAddFriendArg refuse = GameStart.Sent<DoAddFriendArg>(server, friend);
				Assert.Equal(new object[] { FriendOpType.Friend_IgnoreApply, 12UL }, new object[] { refuse.op, refuse.roleid.Single() });
				Assert.Equal(new[] { "Bob", "Mentor" }, new[] { GameStart.Label(rows.GetChild(0), "Name"), GameStart.Label(rows.GetChild(1), "Name") });

				// With success replies, the next refuse-all empties the list: the no-invitation
				// sign shows and row 0 goes inactive.
				server.QueueReply(friend, GameStart.Bytes(new DoAddFriendRes()));
				server.QueueReply(mentor, GameStart.Bytes(new DelGuildInheritRes()));
				ui.BtnDeny.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ui.NoInvitation.gameObject.activeSelf));
				Assert.False(rows.GetChild(0).gameObject.activeSelf);
			}
		}

		[Fact]
		public void AMentoringOfferBlockedByTheLevelCheckStaysUntilRefusedAndTheNextRowAgreesToItsOwnInvite()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				// At level 50 the level-40 mentor is blocked and the level-60 Sage is not; the
				// rows are Ann, Bob, Mentor and Sage.
				GameStart.LevelChange(server, 50u);
				GetAllNotfyInfoRes inbox = Inbox();
				inbox.inheritList.data.Add(new InheritData { roleId = 22, name = "Sage", lvl = 60 });
				Transform rows = OpenInbox(server, inbox);
				Assert.Equal("Sage", GameStart.Label(GameStart.Row(rows, 3), "Name"));
				GameStart.Click(rows.GetChild(2), "BtnAgree");
				GameStart.TipIs("Your level is too high to learn from this mentor");
				Assert.Equal(new[] { "Mentor", "Sage" }, new[] { GameStart.Label(rows.GetChild(2), "Name"), GameStart.Label(rows.GetChild(3), "Name") });
				uint type = new RpcC2M_AceptGuildInherit().GetRpcType();
				// Refusing Mentor sends roleId 21 with refuse true; Sage moves up to row 2 and row
				// 3 goes inactive.
				GameStart.Click(rows.GetChild(2), "BtnRefuse");
				AceptGuildInheritArg refused = GameStart.Sent<AceptGuildInheritArg>(server, type);
				Assert.Equal(new object[] { 21UL, true }, new object[] { refused.roleId, refused.refuse });
				Assert.Equal("Sage", GameStart.Label(rows.GetChild(2), "Name"));
				Assert.False(rows.GetChild(3).gameObject.activeSelf);
				// The agree button of the row now at index 2 acts for Sage, so the second accept
				// frame carries 22 with refuse false.
				GameStart.Click(rows.GetChild(2), "BtnAgree");
				Assert.True(GameStart.FramesUntil(() => GameStart.Count(server, type) == 2));
				AceptGuildInheritArg arg = GameStart.Sent<AceptGuildInheritArg>(server, type);
				Assert.Equal(new object[] { 22UL, false }, new object[] { arg.roleId, arg.refuse });
			}
		}

		[Fact]
		public void AssemblyShowsTheInviteCodeAndChestsFromTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.LevelChange(server, 40u);
				// Code ABC123, 6 returning players, mass type 2 and chest 5 each land in a field
				// checked below.
				RecruitRequestRes res = new RecruitRequestRes { recruitcode = "ABC123", backrolenum = 6, masstype = 2 };
				res.chest.Add(5u);
				server.QueueReply(new RpcC2G_RecruitRequest().GetRpcType(), GameStart.Bytes(res));
				AssemblyDlg dlg = DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton;
				// Showing the dialog sends the GETINFO recruit request whose reply was queued
				// above.
				dlg.SetVisible(true, true);
				RecruitRequestArg sent = GameStart.Message<RecruitRequestArg>(server.WaitFor(new RpcC2G_RecruitRequest().GetRpcType(), 5000).Data);
				Assert.Equal((uint)RecruitRequestType.ERRT_REQUEST_GETINFO, sent.request);
				Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.LetterCode.GetText() == "ABC123"));
				Assert.Equal("6", dlg.uiBehaviour.LetterPeopleNum.GetText());
				// A count of 6 shows as 0.6 on the slider, compared to three decimal places.
				Assert.Equal(0.6f, dlg.uiBehaviour.LetterSlider.Value, 3);
				Assert.False(dlg.uiBehaviour.LetterCodeNO.gameObject.activeSelf);
				Assert.Equal(2u, InviteDoc.MyType);
				Assert.Equal(new uint[] { 5u }, InviteDoc.GetedReward);
				// Pressing the share texture makes a copy entry holding the code the newest
				// platform data entry, read with the from-end index ^1.
				dlg.uiBehaviour.LetterShareTex.gameObject.SendMessage("OnClick");
				Assert.Equal(new KeyValuePair<string, string>("set_string_copy", "ABC123"), XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData[^1]);
				dlg.SetVisible(false, true);
			}
		}

		[Fact]
		public void OnePressOnAnInviteTabShowsItsPanelAndTheAcceptedCodeTurnsToTheTaskTab()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				uint type = new RpcC2G_RecruitRequest().GetRpcType();
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes { recruitcode = "ABC", masstype = 2 }));
				AssemblyDlg dlg = DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton;
				// Unloaded first so the dialog opens afresh and uses the reply just queued.
				dlg.UnLoad();
				dlg.SetVisible(true, true);
				AssemblyBehaviour ui = dlg.uiBehaviour;
				Assert.True(GameStart.FramesUntil(() => ui.LetterCode.GetText() == "ABC"));
				// A single press on tab 2 shows the input panel and hides the letter.
				ui.m_tab[2].gameObject.SendMessage("OnClick");
				Assert.True(ui.InputPanel.gameObject.activeSelf && !ui.LetterPanel.gameObject.activeSelf);

				ui.InputCode.SetText("XYZ");
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes()));
				ui.InputButton.gameObject.SendMessage("OnClick");
				// The input button raises the modal, and pressing its OK is what is followed by
				// the code request.
				GameStart.Modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ui.TaskPanel.gameObject.activeSelf));
				Assert.Equal("XYZ", GameStart.Sent<RecruitRequestArg>(server, type).recruitcode);
				// The accepted code leaves the dialog on tab id 3 with the task panel shown and
				// the input panel hidden; tab 0 then brings the letter back.
				Assert.Equal(3u, dlg.currentTabID);
				Assert.False(ui.InputPanel.gameObject.activeSelf);
				ui.m_tab[0].gameObject.SendMessage("OnClick");
				Assert.True(ui.LetterPanel.gameObject.activeSelf && !ui.TaskPanel.gameObject.activeSelf);
				dlg.UnLoad();
			}
		}

		[Fact]
		public void InviteTasksComeWhenTheEventOpensAndTheirProgressLetsTheRewardBeTaken()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GetSpActivityInfoRes res = new GetSpActivityInfoRes();
				// Task 9 of activity 501 needs a count of 3 and is tied to the streamer activity
				// through the time entry.
				res.spacttaskconf.Add(new SpactTaskInfo { taskid = 9, actid = 501, type = 1, belong = 1, title = "Invite a friend", cnt = 3 });
				res.spacttimeconf.Add(new SpactTimeInfo { actid = 501, type = (uint)ActivityType.StreamerActivity });
				server.QueueReply(new RpcC2G_GetSpActivityInfo().GetRpcType(), GameStart.Bytes(res));
				server.QueueReply(new RpcC2G_RecruitRequest().GetRpcType(), GameStart.Bytes(new RecruitRequestRes { recruitcode = "ABC123" }));
				AssemblyDlg dlg = DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton;
				dlg.UnLoad();
				dlg.SetVisible(true, true);
				// Opening the dialog asks for the special activity info as well as the recruit
				// info, and both replies are already queued.
				Assert.NotNull(server.WaitFor(new RpcC2G_GetSpActivityInfo().GetRpcType(), 5000));
				Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.LetterCode.GetText() == "ABC123"));
				// Progress that comes while the letter is shown brings the task panel forward.
				GameStart.Push(server, new PtcG2C_SpActivityChangeNtf(), new SpActivityChangeNtf { actid = 501, taskid = 9, progress = 1 }, () => dlg.uiBehaviour.TaskPanel.gameObject.activeSelf);
				Assert.False(dlg.uiBehaviour.LetterPanel.gameObject.activeSelf);
				GameStart.Click(dlg.uiBehaviour.transform, "LeftTabs/Grid/TabTpl02/Bg");
				Transform row = TaskRows(dlg)[0];
				Assert.Equal("Invite a friend", GameStart.Text(row, "Name"));
				// Progress 1 against a count of 3 reads 1/3, and Go shows while the task is
				// unfinished.
				Assert.Equal("1/3", GameStart.Text(row, "Progress"));
				Assert.True(GameStart.Shown(row, "Go"));

				// Progress 3 with state 1 must read 3/3; the row is looked up again after this
				// push before Go is checked.
				GameStart.Push(server, new PtcG2C_SpActivityChangeNtf(), new SpActivityChangeNtf { actid = 501, taskid = 9, progress = 3, state = 1 }, () => GameStart.Text(TaskRows(dlg)[0], "Progress") == "3/3");
				row = TaskRows(dlg)[0];
				Assert.False(GameStart.Shown(row, "Go"));
				uint reward = new RpcC2G_GetSpActivityReward().GetRpcType();
				server.QueueReply(reward, GameStart.Bytes(new GetSpActivityRewardRes()));
				// Receive sends the reward request for task 9, and after its empty success reply
				// the row shows Finish.
				GameStart.Click(row, "Receive");
				Assert.Equal(9u, GameStart.Message<GetSpActivityRewardArg>(server.WaitFor(reward, 5000).Data).taskid);
				Assert.True(GameStart.FramesUntil(() => GameStart.Shown(TaskRows(dlg)[0], "Finish")));
				dlg.UnLoad();
			}
		}

		// The task rows shown, in the order of the list's children.
		private static List<Transform> TaskRows(AssemblyDlg dlg)
		{
			// The pool's template sits under the list, so its parent is the list; inactive
			// children are left out, so index 0 is the first shown row.
			Transform list = dlg.uiBehaviour.TaskPool._tpl.transform.parent;
			return Enumerable.Range(0, list.childCount).Select(list.GetChild).Where(t => t.gameObject.activeSelf).ToList();
		}

		[Fact]
		public void SendingACodeAndTakingARewardSendTheirRequestsAndTheRepliesDecide()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				uint type = new RpcC2G_RecruitRequest().GetRpcType();
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes()));
				InviteDoc.SendInviteCode("XYZ");
				RecruitRequestArg code = GameStart.Message<RecruitRequestArg>(server.WaitFor(type, 5000).Data);
				Assert.Equal("XYZ", code.recruitcode);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("The invite code is accepted", GameStart.TipText);
				XPlayerAttributes attributes = XSingleton<XEntityMgr>.singleton.Player.Attributes as XPlayerAttributes;
				// The accepted code also marks the invite code event as opened for the player.
				Assert.Contains((uint)XSysDefine.XSys_InviteCodeEvent, attributes.ReallyOpenedSystems);

				GameStart.HideTip();
				// The failure reply lists chest 10, yet 10 must not end up among the taken
				// rewards.
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes { errorcode = ErrorCode.ERR_FAILED, chest = { 10u } }));
				InviteDoc.ReqReward(10u);
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count == 2));
				// This is the second frame of the type, and the reward id 10 travels in its score
				// field.
				Assert.Equal(10u, GameStart.Message<RecruitRequestArg>(server.Received.FindLast(f => f.Type == type).Data).score);
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.DoesNotContain(10u, InviteDoc.GetedReward);
			}
		}

		[Fact]
		public void FriendListReplyFillsTheFriendsDialog()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				RecruitRequestRes res = new RecruitRequestRes();
				res.recruitlist.Add(new RecruitDataOne { roleid = 5, rolename = "Cid", level = 33, lastlogout = 300 });
				server.QueueReply(new RpcC2G_RecruitRequest().GetRpcType(), GameStart.Bytes(res));
				// Showing the friends dialog sends the recruit request whose reply fills
				// friendList with its one friend.
				DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(true, true);
				Assert.True(GameStart.FramesUntil(() => InviteDoc.friendList != null && InviteDoc.friendList.Count == 1));
				Assert.Equal("Cid", InviteDoc.friendList[0].rolename);
				DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(false, true);
			}
		}
	}
}
