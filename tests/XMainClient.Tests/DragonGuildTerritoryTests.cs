/*
 * Check that dragon guild, guild territory, skill page, career, world boss, poker, payment and
 * gift messages reach their documents or dialogs. Rpcs that should succeed go through
 * GameStart.Call with a condition that marks the reply as handled. Failures are set up by hand
 * with QueueReply and Send after HideTip, and are checked with TipIs against text from the string
 * file. Pushed notices go through GameStart.Push with the same kind of condition. Most failure
 * checks also assert that state from an earlier success is still there.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	/// <summary>The handlers of PtcClient.cs, PtcServer.cs and Rpc_Cheat.cs, through the start and the server stand-in.</summary>
	public class DragonGuildTerritoryTests
	{
		/// <summary>
		/// The failure text is read from the string file rather than written out, so these checks
		/// follow whatever that file holds for ERR_FAILED.
		/// </summary>
		private static string Failed
		{
			get { return XStringDefineProxy.GetString("ERR_FAILED"); }
		}

		[Fact]
		public void ApproveListAndPushedSettingsReachTheApproveDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildApproveDocument doc = GameStart.Doc<XDragonGuildApproveDocument>(XDragonGuildApproveDocument.uuID);
				// A successful fetch fills the approve list, and the WaitFor then finds the fetch
				// among the frames the server received.
				GameStart.Call(server, new RpcC2M_FetchDGApps(), new FetchDGAppRes { result = ErrorCode.ERR_SUCCESS }, () => doc.ApproveList != null);
				Assert.NotNull(server.WaitFor(new RpcC2M_FetchDGApps().GetRpcType(), 5000));
				GameStart.Call(server, new RpcC2M_DragonGuildApproval(), new DragonGuildApprovalRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastApprovalRes != null);

				// needApproval 0 turns into autoApprove true, and recuitPPT is kept as PPT; the
				// second push, with needApproval 1, sets autoApprove back to false.
				GameStart.Push(server, new PtcM2C_DragonGuildSettingChanged(), new DragonGuildSettingChanged { needApproval = 0u, recuitPPT = 12345u }, () => doc.ApproveSetting.PPT == 12345u);
				Assert.True(doc.ApproveSetting.autoApprove);
				GameStart.Push(server, new PtcM2C_DragonGuildSettingChanged(), new DragonGuildSettingChanged { needApproval = 1u, recuitPPT = 777u }, () => doc.ApproveSetting.PPT == 777u);
				Assert.False(doc.ApproveSetting.autoApprove);

				// A failed setting change shows its tip; the document keeps the pushed settings.
				GameStart.HideTip();
				// The tip is hidden first so that TipIs sees this reply's text. PPT staying at 777
				// shows the failed change did not touch the pushed settings.
				server.QueueReply(new RpcC2M_ChangeDragonGuildSetting().GetRpcType(), GameStart.Bytes(new ChangeDragonGuildSettingRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ChangeDragonGuildSetting());
				GameStart.TipIs(Failed);
				Assert.Equal(777u, doc.ApproveSetting.PPT);
			}
		}

		[Fact]
		public void DragonGuildDocumentKeepsLoginMembersShopRecordPositionAndBinding()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildDocument doc = XDragonGuildDocument.Doc;
				// The login push fills MyDragonGuild, and each later call waits on the field that
				// its own reply fills.
				GameStart.Push(server, new PtcM2C_LoginDragonGuildInfo(), new MyDragonGuild(), () => doc.MyDragonGuild != null);

				GameStart.Call(server, new RpcC2M_AskDragonGuildMembers(), new DragonGuildMemberRes(), () => doc.MemberList != null);
				GameStart.Call(server, new RpcC2M_GetDragonGuildShopRecord(), new GetDragonGuildShopRecordRes(), () => doc.ShopRecord != null);
				GameStart.Call(server, new RpcC2M_ChangeDragonGuildPosition(), new ChangeDragonGuildPositionRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastPositionRes != null);
				GameStart.Call(server, new RpcC2M_GetDragonGuildBindInfo(), new GetDragonGuildBindInfoRes { result = ErrorCode.ERR_SUCCESS }, () => doc.BindInfo != null);
				GameStart.Call(server, new RpcC2M_DragonGuildBindGroupReq(), new DragonGuildBindRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastBindRes != null);

				// A failed bind shows its error and keeps the binding before it.
				GameStart.HideTip();
				// The earlier successful bind reply is held so the failure can be checked by
				// reference.
				DragonGuildBindRes bound = doc.LastBindRes;
				server.QueueReply(new RpcC2M_DragonGuildBindGroupReq().GetRpcType(), GameStart.Bytes(new DragonGuildBindRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_DragonGuildBindGroupReq());
				GameStart.TipIs(Failed);
				// The same object is still there, so the failure neither replaced nor cleared the
				// binding.
				Assert.Same(bound, doc.LastBindRes);
			}
		}

		[Fact]
		public void LeaveRequestLeavesForThePlayerAndRemovesAnyOtherRole()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildDocument doc = XDragonGuildDocument.Doc;
				GameStart.Push(server, new PtcM2C_LoginDragonGuildInfo(), new MyDragonGuild(), () => doc.MyDragonGuild != null);
				// The player's own entity id is what separates leaving from removing someone else.
				ulong self = XSingleton<XEntityMgr>.singleton.Player.Attributes.EntityID;
				uint type = new RpcC2M_LeaveFromDragonGuild().GetRpcType();

				RpcC2M_LeaveFromDragonGuild kick = new RpcC2M_LeaveFromDragonGuild();
				kick.oArg.roleid = self + 42ul;
				// A role id 42 above the player's is another member: the document records it as
				// kicked and keeps the guild.
				GameStart.Call(server, kick, new LeaveDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => doc.KickedRoleID == self + 42ul);
				// Sent confirms the server received the other role's id.
				Assert.Equal(self + 42ul, GameStart.Sent<LeaveDragonGuildArg>(server, type).roleid);
				Assert.NotNull(doc.MyDragonGuild);

				GameStart.HideTip();
				// A failed leave with the player's own id shows its tip and keeps the guild.
				RpcC2M_LeaveFromDragonGuild failed = new RpcC2M_LeaveFromDragonGuild();
				failed.oArg.roleid = self;
				server.QueueReply(type, GameStart.Bytes(new LeaveDragonGuildRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(failed);
				GameStart.TipIs(Failed);
				Assert.NotNull(doc.MyDragonGuild);

				RpcC2M_LeaveFromDragonGuild leave = new RpcC2M_LeaveFromDragonGuild();
				leave.oArg.roleid = self;
				// Only a successful leave with the player's own id clears MyDragonGuild.
				GameStart.Call(server, leave, new LeaveDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => doc.MyDragonGuild == null);
			}
		}

		[Fact]
		public void DragonGuildListGoesToTheRankWithReasonTwoAndToTheListOtherwise()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRankDocument rank = GameStart.Doc<XRankDocument>(XRankDocument.uuID);
				RpcC2M_FetchDragonGuildList forRank = new RpcC2M_FetchDragonGuildList();
				forRank.oArg.reason = 2u;
				// Reason 2 sends the list reply to the rank document and leaves the list document
				// empty.
				GameStart.Call(server, forRank, new FetchDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => rank.DragonGuildListRes != null);
				Assert.Null(XDragonGuildListDocument.Doc.ListRes);
				Assert.Equal(2u, GameStart.Sent<FetchDragonGuildListArg>(server, forRank.GetRpcType()).reason);

				RpcC2M_FetchDragonGuildList forList = new RpcC2M_FetchDragonGuildList();
				forList.oArg.reason = 1u;
				// Reason 1 goes to the list document, which also keeps the argument that was sent.
				GameStart.Call(server, forList, new FetchDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => XDragonGuildListDocument.Doc.ListRes != null);
				Assert.Equal(1u, XDragonGuildListDocument.Doc.ListArg.reason);
			}
		}

		[Fact]
		public void TaskInfoAndChestsReachTheTaskDocumentByTaskType()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildTaskDocument doc = GameStart.Doc<XDragonGuildTaskDocument>(XDragonGuildTaskDocument.uuID);
				GameStart.HideTip();
				// The failed task info request shows its tip and leaves TaskInfo null until the
				// successful call fills it.
				server.QueueReply(new RpcC2M_GetDragonGuildTaskInfo().GetRpcType(), GameStart.Bytes(new GetDragonGuildTaskInfoRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetDragonGuildTaskInfo());
				GameStart.TipIs(Failed);
				Assert.Null(doc.TaskInfo);
				GameStart.Call(server, new RpcC2M_GetDragonGuildTaskInfo(), new GetDragonGuildTaskInfoRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.TaskInfo != null);

				RpcC2G_GetDragonGuildTaskChest achieve = new RpcC2G_GetDragonGuildTaskChest();
				achieve.oArg.type = DragonGuildTaskType.TASK_ACHIVEMENT;
				achieve.oArg.taskid = 31u;
				// An achievement chest records its task id 31 in FetchedAchieves.
				GameStart.Call(server, achieve, new GetDragonGuildTaskChestRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.FetchedAchieves.Contains(31u));
				// Sent shows that both the type and the task id reached the server as they were
				// set.
				GetDragonGuildTaskChestArg sent = GameStart.Sent<GetDragonGuildTaskChestArg>(server, achieve.GetRpcType());
				Assert.Equal(DragonGuildTaskType.TASK_ACHIVEMENT, sent.type);
				Assert.Equal(31u, sent.taskid);

				RpcC2G_GetDragonGuildTaskChest task = new RpcC2G_GetDragonGuildTaskChest();
				task.oArg.type = DragonGuildTaskType.TASK_NORMAL;
				task.oArg.taskid = 32u;
				GameStart.Call(server, task, new GetDragonGuildTaskChestRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.FetchedTasks.Contains(32u));
				// The normal task 32 goes only to FetchedTasks, and neither id appears in the
				// other set.
				Assert.DoesNotContain(32u, doc.FetchedAchieves);
				Assert.DoesNotContain(31u, doc.FetchedTasks);
			}
		}

		[Fact]
		public void DragonGuildShopAndRenameRepliesReachTheShopAndRenameDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XNormalShopDocument shop = GameStart.Doc<XNormalShopDocument>(XNormalShopDocument.uuID);
				// Both shop replies are kept on the normal shop document, as the goods list and
				// the last purchase.
				GameStart.Call(server, new RpcC2M_GetDragonGuildShop(), new GetDragonGuildShopRes(), () => shop.DragonGuildGoodsList != null);
				GameStart.Call(server, new RpcC2M_BuyDragonGuildShopItem(), new BuyDragonGuildShopItemRes(), () => shop.LastDragonGuildBuy != null);

				XRenameDocument rename = GameStart.Doc<XRenameDocument>(XRenameDocument.uuID);
				GameStart.HideTip();
				// An item shortage error shows its own string and stores no rename reply; the
				// successful retry then stores one.
				server.QueueReply(new RpcC2M_ModifyDragonGuildName().GetRpcType(), GameStart.Bytes(new ModifyDragonGuildNameRes { result = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ModifyDragonGuildName());
				GameStart.TipIs(XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"));
				Assert.Null(rename.LastDragonGuildRenameRes);
				GameStart.Call(server, new RpcC2M_ModifyDragonGuildName(), new ModifyDragonGuildNameRes { result = ErrorCode.ERR_SUCCESS }, () => rename.LastDragonGuildRenameRes != null);
			}
		}

		[Fact]
		public void GuildRenameFailureShowsItsTipAndTheNoticeBringsTheName()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				RpcC2M_ModifyMsGuildName rpc = new RpcC2M_ModifyMsGuildName();
				rpc.oArg.name = "Wolves";
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ModifyRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameStart.TipIs(Failed);
				// The name in the failed request still reaches the server as sent.
				Assert.Equal("Wolves", GameStart.Sent<ModifyArg>(server, rpc.GetRpcType()).name);

				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ModifyRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				// The invalid request is sent with a fresh rpc, and its tip is the invalid request
				// text filled with the full name of the handler type.
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ModifyMsGuildName());
				GameStart.TipIs(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2M_ModifyMsGuildName).FullName));

				XRenameDocument rename = GameStart.Doc<XRenameDocument>(XRenameDocument.uuID);
				// The rename notice's name becomes the document's guild name.
				GameStart.Push(server, new PtcM2C_ModifyGuildNameNtf(), new ModifyArg { name = "Ravens" }, () => rename.GuildName == "Ravens");
			}
		}

		[Fact]
		public void SkillPageSwitchKeepsThePageAskedForAndShowsRefusals()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSkillTreeDocument doc = GameStart.Doc<XSkillTreeDocument>(XSkillTreeDocument.uuID);
				RpcC2G_ChangeSkillSet rpc = new RpcC2G_ChangeSkillSet();
				rpc.oArg.index = 1u;
				// The reply's record fills SkillRecord, and the page index 1 comes from the
				// argument.
				GameStart.Call(server, rpc, new ChangeSkillSetRes { errorcode = ErrorCode.ERR_SUCCESS, record = new SkillRecord() }, () => doc.SkillRecord != null);
				Assert.Equal(1u, doc.CurrentSkillPage);
				// Sent confirms that index 1 went out with the request.
				Assert.Equal(1u, GameStart.Sent<ChangeSkillSetArg>(server, rpc.GetRpcType()).index);

				GameStart.HideTip();
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ChangeSkillSetRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }));
				// Both failing sends use fresh rpcs, so the page staying at 1 shows that failed
				// replies change nothing.
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeSkillSet());
				GameStart.TipIs(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2G_ChangeSkillSet).FullName));
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ChangeSkillSetRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeSkillSet());
				GameStart.TipIs(Failed);
				Assert.Equal(1u, doc.CurrentSkillPage);
			}
		}

		[Fact]
		public void CareerReplyOpensTheCareerAndTheDeclarationReachesItsHomePage()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				PersonalCareerView view = DlgBase<PersonalCareerView, PersonalCareerBehaviour>.singleton;
				// The dialog is a shared singleton, so it is hidden first and again at the end to
				// keep other tests from seeing it open.
				view.SetVisible(false, true);
				PersonalCareerRes career = new PersonalCareerRes { result = ErrorCode.ERR_SUCCESS };
				server.QueueReply(new RpcC2G_PersonalCareer().GetRpcType(), GameStart.Bytes(career));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PersonalCareer());
				// A successful career reply is what opens the dialog, and the career data is then
				// on the view.
				Assert.True(GameStart.FramesUntil(() => view.IsVisible()));
				Assert.NotNull(view.Career);

				// A successful declaration reply writes its text into the homepage handler's
				// declaration label.
				GameStart.Call(server, new RpcC2G_ChangeDeclaration(), new ChangeDeclarationRes { result = ErrorCode.ERR_SUCCESS, declaration = "Hello there" }, () => view.HomepageHandler.m_Declaration.GetText() == "Hello there");

				GameStart.HideTip();
				server.QueueReply(new RpcC2G_ChangeDeclaration().GetRpcType(), GameStart.Bytes(new ChangeDeclarationRes { result = ErrorCode.ERR_FAILED, declaration = "No" }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeDeclaration());
				GameStart.TipIs(Failed);
				// The failed reply's "No" is not shown, and the label keeps the earlier text.
				Assert.Equal("Hello there", view.HomepageHandler.m_Declaration.GetText());
				view.SetVisible(false, true);
			}
		}

		[Fact]
		public void TerritoryNoticesAndIntelligenceReachTheTerritoryDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildTerritoryDocument doc = GameStart.Doc<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
				// The end notice raises the message icon flag.
				GameStart.Push(server, new PtcM2C_NoticeGuildTerrEnd(), new NoticeGuildTerrEnd(), () => doc.bHavaShowMessageIcon);
				// A battle win maps city id 5 to guild 900.
				GameStart.Push(server, new PtcM2C_NoticeGuildTerrBattleWin(), new NoticeGuildTerrBattleWin { id = 5u, guildid = 900ul }, () => doc.CityGuilds.ContainsKey(5u));
				Assert.Equal(900ul, doc.CityGuilds[5u]);
				// isnow true switches to the territory war style, and false switches back to the
				// daily war style.
				GameStart.Push(server, new PtcM2C_NoticeGuildTerrBigIcon(), new NoticeGuildTerrBigIcon { isnow = true }, () => doc.TerritoryStyle == XGuildTerritoryDocument.GuildTerritoryStyle.TERRITORY_WAR);
				GameStart.Push(server, new PtcM2C_NoticeGuildTerrBigIcon(), new NoticeGuildTerrBigIcon { isnow = false }, () => doc.TerritoryStyle == XGuildTerritoryDocument.GuildTerritoryStyle.DAILY_WAR);
				// The intelligence reply is kept as IntellInfo.
				GameStart.Call(server, new RpcC2M_ReqGuildTerrIntellInfo(), new ReqGuildTerrIntellInfoRes(), () => doc.IntellInfo != null);
			}
		}

		[Fact]
		public void WorldBossCountDownAttributesAndSyncReachTheWorldBossDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XWorldBossDocument doc = GameStart.Doc<XWorldBossDocument>(XWorldBossDocument.uuID);
				// The countdown time 30 becomes LeaveSceneTime.
				GameStart.Push(server, new PtcG2C_CountDownNtf(), new CountDownNtf { time = 30u }, () => doc.LeaveSceneTime == 30u);
				// The guild attribute sync notice is kept whole on the document.
				GameStart.Push(server, new PtcG2C_WorldBossGuildAddAttrSyncClientNtf(), new WorldBossGuildAddAttrSyncClient(), () => doc.GuildAttrSync != null);

				GameStart.HideTip();
				server.QueueReply(new RpcC2M_WorldBossGuildAddAttr().GetRpcType(), GameStart.Bytes(new WorldBossGuildAddAttrRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_WorldBossGuildAddAttr());
				GameStart.TipIs(Failed);
				// EncourageTwo stays null after the failed reply and is filled by the successful
				// one.
				Assert.Null(doc.EncourageTwo);
				GameStart.Call(server, new RpcC2M_WorldBossGuildAddAttr(), new WorldBossGuildAddAttrRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.EncourageTwo != null);
			}
		}

		[Fact]
		public void PokerRefundPayRewardFriendOrderAndGiftsReachTheirDocumentsAndDialog()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XJokerKingDocument joker = GameStart.Doc<XJokerKingDocument>(XJokerKingDocument.uuID);
				// The refund notice marks the poker game as over.
				GameStart.Push(server, new PtcM2C_PokerTournamentEndReFund(), new PokerTournamentEndReFundMsg(), () => joker.IsGameOver);

				// A successful pay reward reply fills the welfare document's little gift box.
				GameStart.Call(server, new RpcC2G_GetPayReward(), new GetPayRewardRes { errorcode = ErrorCode.ERR_SUCCESS }, () => XWelfareDocument.Doc.LittleGiftBox != null);

				XRechargeDocument recharge = GameStart.Doc<XRechargeDocument>(XRechargeDocument.uuID);
				// A successful friend payment keeps the order on the recharge document.
				GameStart.Call(server, new RpcC2G_PayFriendItem(), new PayFriendItemRes { ret = ErrorCode.ERR_SUCCESS }, () => recharge.FriendGoodsOrder != null);

				GiftClaimDlg gifts = DlgBase<GiftClaimDlg, GiftClaimBehaviour>.singleton;
				AllGiftIBItem all = new AllGiftIBItem { gift = new List<GiftIBItem> { new GiftIBItem(), new GiftIBItem() } };
				// Two gifts in the notice give a gift list of 2 and open the gift dialog, which is
				// then hidden to leave it closed for other tests.
				GameStart.Push(server, new PtcG2C_AllGiftIBItemNtf(), all, () => gifts.Gifts != null);
				Assert.Equal(2, gifts.Gifts.Count);
				Assert.True(gifts.IsVisible());
				gifts.SetVisible(false, true);
			}
		}

		[Fact]
		public void FailedComposeAndFriendPaymentShowTheirErrors()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				server.QueueReply(new RpcC2G_ItemCompose().GetRpcType(), GameStart.Bytes(new ItemComposeRes { errorcode = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ItemCompose());
				// An item shortage on compose shows that error's own string.
				GameStart.TipIs(XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"));

				XRechargeDocument recharge = GameStart.Doc<XRechargeDocument>(XRechargeDocument.uuID);
				server.QueueReply(new RpcC2G_PayFriendItem().GetRpcType(), GameStart.Bytes(new PayFriendItemRes { ret = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PayFriendItem());
				GameStart.TipIs(Failed);
				// The invalid request tip for payment is filled with the payment handler's full
				// type name.
				server.QueueReply(new RpcC2G_PayFriendItem().GetRpcType(), GameStart.Bytes(new PayFriendItemRes { ret = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PayFriendItem());
				GameStart.TipIs(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2G_PayFriendItem).FullName));
				// Neither failed payment, the plain failure or the invalid request, leaves a
				// friend order on the recharge document.
				Assert.Null(recharge.FriendGoodsOrder);
			}
		}
	}
}
