using System.Collections.Generic;
using System.IO;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EventHintTests
	{
		private static XShareGameDocument ShareDoc
		{
			get { return XDocuments.GetSpecificDocument<XShareGameDocument>(XShareGameDocument.uuID); }
		}

		private static ReqQuestionnaireRewardData Sent(GameServer.GameServer server, int count)
		{
			uint type = new PtcC2G_ReqQuestionnaireReward().GetProtoType();
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count == count));
			List<GameServer.ReceivedFrame> frames = server.Received.FindAll(f => f.Type == type);
			return GameStart.Message<ReqQuestionnaireRewardData>(frames[count - 1].Data);
		}

		[Fact]
		public void SharingShowsThePictureAndSavingReportsIt()
		{
			GameStart.Start();
			GameStart.HideTip();
			ShareDoc.DoShareGamePic(2u, 5u, true);
			Assert.True(DlgBase<XShareGameView, ShareGameBehaviour>.singleton.IsVisible());
			Assert.Equal(2u, XShareGameDocument.shareType);
			Assert.Equal(5u, XShareGameDocument.shareId);
			ShareDoc.OnRealSave();
			Assert.Equal("The picture is saved", GameStart.TipText);
			Assert.True(File.Exists(XSingleton<XScreenShotMgr>.singleton.FilePath));
		}

		[Fact]
		public void QuestionnaireSendsItsRewardRequestAndTellsThePlatform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.Reqward);
				Assert.Equal(QuestionnaireOption.ReqReward, Sent(server, 1).client_option);
				Assert.Contains(XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData, d => d.Key == "Market_Score");
			}
		}

		[Fact]
		public void RedpointLoginFlagsKeepTheTutorialGiftsUntilReset()
		{
			GameStart.Start();
			XRedpointLoginFlagDocument flags = XSingleton<XRedpointLoginFlagDocument>.singleton;
			flags.firstLoginBag = false;
			flags.AddTutorialFlag(7u);
			flags.AddTutorialFlag(7u);
			Assert.False(flags.GetTutorialFlagById(7u));
			Assert.True(flags.GetTutorialFlagById(8u));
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
				int told = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData.Count;
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.LowScore);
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
				XQuestionnaireDocument.Doc.SetOnShow(false);
				area.CurrentArea = XLanguageSettingHelper.Area.CN;
				server.Push(push, GameStart.Bytes(new PushQuestionnaireData()));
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
		public void ASharedPairIsNoLongerAwardedAndSavingNeedsTheOpenScreen()
		{
			GameStart.Start();
			ShareDoc.SetShareIndex(1u, 1u);
			Assert.True(ShareDoc.IsAward());
			ShareDoc.sharedType.Add(1u);
			ShareDoc.sharedId.Add(1u);
			Assert.False(ShareDoc.IsAward());
			ShareDoc.sharedType.Clear();
			ShareDoc.sharedId.Clear();

			DlgBase<XShareGameView, ShareGameBehaviour>.singleton.SetVisible(false, true);
			GameStart.HideTip();
			ShareDoc.OnRealSave();
			Assert.Null(GameStart.TipText);
		}

		private static XEventHintDocument HintDoc
		{
			get { return XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID); }
		}

		private static XInviteCodeEventDocument InviteDoc
		{
			get { return XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID); }
		}

		private static GetAllNotfyInfoRes Inbox()
		{
			GetAllNotfyInfoRes res = new GetAllNotfyInfoRes { applyList = new FriendApplyList(), inheritList = new ReqGuildInheritInfoRes(), inviteList = new InvHistoryRes() };
			res.applyList.applylist.Add(new Friend2Client { roleid = 11, name = "Ann" });
			res.applyList.applylist.Add(new Friend2Client { roleid = 12, name = "Bob" });
			res.inheritList.data.Add(new InheritData { roleId = 21, name = "Mentor", lvl = 40 });
			return res;
		}

		[Fact]
		public void EventHintViewListsTheRequestsAndAgreeingSendsAndShortensTheList()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				server.QueueReply(new RpcC2M_GetAllNotfyInfo().GetRpcType(), GameStart.Bytes(Inbox()));
				DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton.SetVisible(true, true);
				Assert.True(GameStart.FramesUntil(() => HintDoc.InviteList.Count == 3));
				Assert.Equal("Mentor", HintDoc.InviteList[2].invitorName);
				Assert.False(DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton.uiBehaviour.NoInvitation.gameObject.activeSelf);
				HintDoc.ReqAgree(0);
				DoAddFriendArg agree = GameStart.Message<DoAddFriendArg>(server.WaitFor(new RpcC2M_DoAddFriendNew().GetRpcType(), 5000).Data);
				Assert.Equal(FriendOpType.Friend_AgreeApply, agree.op);
				Assert.Equal(new ulong[] { 11 }, agree.roleid);
				Assert.Equal(2, HintDoc.InviteList.Count);
				DlgBase<XEventHintView, XEventHintViewBehaviour>.singleton.uiBehaviour.BtnDeny.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == new RpcC2M_DoAddFriendNew().GetRpcType()).Count == 2));
				DoAddFriendArg refuse = GameStart.Message<DoAddFriendArg>(server.Received.FindLast(f => f.Type == new RpcC2M_DoAddFriendNew().GetRpcType()).Data);
				Assert.Equal(FriendOpType.Friend_IgnoreApply, refuse.op);
				Assert.Equal(new ulong[] { 12 }, refuse.roleid);
				Assert.NotNull(server.WaitFor(new RpcC2M_DelGuildInherit().GetRpcType(), 5000));
			}
		}

		[Fact]
		public void MentoringOfferAboveThePlayersLevelIsSentAndOneBelowIsRefusedWithATip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				GameStart.LevelChange(server, 50u);
				HintDoc.OnGetInfo(Inbox());
				HintDoc.ReqAgree(2);
				Assert.Equal("Your level is too high to learn from this mentor", GameStart.TipText);
				Assert.Equal(2, HintDoc.InviteList.Count);
				GameStart.LevelChange(server, 30u);
				HintDoc.OnGetInfo(Inbox());
				HintDoc.ReqRefuse(2);
				AceptGuildInheritArg arg = GameStart.Message<AceptGuildInheritArg>(server.WaitFor(new RpcC2M_AceptGuildInherit().GetRpcType(), 5000).Data);
				Assert.Equal(21ul, arg.roleId);
				Assert.True(arg.refuse);
			}
		}

		[Fact]
		public void AssemblyShowsTheInviteCodeAndChestsFromTheReply()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.LevelChange(server, 40u);
				RecruitRequestRes res = new RecruitRequestRes { recruitcode = "ABC123", backrolenum = 6, masstype = 2 };
				res.chest.Add(5u);
				server.QueueReply(new RpcC2G_RecruitRequest().GetRpcType(), GameStart.Bytes(res));
				AssemblyDlg dlg = DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton;
				dlg.SetVisible(true, true);
				RecruitRequestArg sent = GameStart.Message<RecruitRequestArg>(server.WaitFor(new RpcC2G_RecruitRequest().GetRpcType(), 5000).Data);
				Assert.Equal((uint)RecruitRequestType.ERRT_REQUEST_GETINFO, sent.request);
				Assert.True(GameStart.FramesUntil(() => dlg.uiBehaviour.LetterCode.GetText() == "ABC123"));
				Assert.Equal("6", dlg.uiBehaviour.LetterPeopleNum.GetText());
				Assert.Equal(0.6f, dlg.uiBehaviour.LetterSlider.Value, 3);
				Assert.False(dlg.uiBehaviour.LetterCodeNO.gameObject.activeSelf);
				Assert.Equal(2u, InviteDoc.MyType);
				Assert.Equal(new uint[] { 5u }, InviteDoc.GetedReward);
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
				dlg.UnLoad();
				dlg.SetVisible(true, true);
				AssemblyBehaviour ui = dlg.uiBehaviour;
				Assert.True(GameStart.FramesUntil(() => ui.LetterCode.GetText() == "ABC"));
				ui.m_tab[2].gameObject.SendMessage("OnClick");
				Assert.True(ui.InputPanel.gameObject.activeSelf && !ui.LetterPanel.gameObject.activeSelf);

				ui.InputCode.SetText("XYZ");
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes()));
				ui.InputButton.gameObject.SendMessage("OnClick");
				GameStart.Modal.uiBehaviour.m_OkButton.gameObject.SendMessage("OnClick");
				Assert.True(GameStart.FramesUntil(() => ui.TaskPanel.gameObject.activeSelf));
				Assert.Equal("XYZ", GameStart.Sent<RecruitRequestArg>(server, type).recruitcode);
				Assert.Equal(3u, dlg.currentTabID);
				Assert.False(ui.InputPanel.gameObject.activeSelf);
				ui.m_tab[0].gameObject.SendMessage("OnClick");
				Assert.True(ui.LetterPanel.gameObject.activeSelf && !ui.TaskPanel.gameObject.activeSelf);
				dlg.UnLoad();
			}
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
				Assert.Contains((uint)XSysDefine.XSys_InviteCodeEvent, attributes.ReallyOpenedSystems);

				GameStart.HideTip();
				server.QueueReply(type, GameStart.Bytes(new RecruitRequestRes { errorcode = ErrorCode.ERR_FAILED, chest = { 10u } }));
				InviteDoc.ReqReward(10u);
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count == 2));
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
				DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(true, true);
				Assert.True(GameStart.FramesUntil(() => InviteDoc.friendList != null && InviteDoc.friendList.Count == 1));
				Assert.Equal("Cid", InviteDoc.friendList[0].rolename);
				DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(false, true);
			}
		}
	}
}
