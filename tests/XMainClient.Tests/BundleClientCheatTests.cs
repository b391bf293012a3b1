using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	/// <summary>The handlers of PtcClient.cs, PtcServer.cs and Rpc_Cheat.cs, through the start and the server stand-in.</summary>
	public class BundleClientCheatTests
	{
		private static T Doc<T>(uint id) where T : XDocComponent
		{
			return XDocuments.GetSpecificDocument<T>(id);
		}

		// Queues the reply, sends the request and waits until the game shows it.
		private static void Call<TRes>(GameServer.GameServer server, Rpc rpc, TRes res, Func<bool> done)
		{
			server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(res));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			Assert.True(GameStart.FramesUntil(done));
		}

		private static T Sent<T>(GameServer.GameServer server, uint type)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.Any(f => f.Type == type)));
			return GameStart.Message<T>(server.Received.Last(f => f.Type == type).Data);
		}

		private static void Push<T>(GameServer.GameServer server, Protocol ptc, T data, Func<bool> done)
		{
			Assert.True(server.Push(ptc.GetProtoType(), GameStart.Bytes(data)));
			Assert.True(GameStart.FramesUntil(done));
		}

		private static void Tip(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Equal(text, GameStart.TipText);
			GameStart.HideTip();
		}

		private static string Failed
		{
			get { return XStringDefineProxy.GetString("ERR_FAILED"); }
		}

		[Fact]
		public void ApproveListAndPushedSettingsReachTheApproveDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildApproveDocument doc = Doc<XDragonGuildApproveDocument>(XDragonGuildApproveDocument.uuID);
				Call(server, new RpcC2M_FetchDGApps(), new FetchDGAppRes { result = ErrorCode.ERR_SUCCESS }, () => doc.ApproveList != null);
				Assert.NotNull(server.WaitFor(new RpcC2M_FetchDGApps().GetRpcType(), 5000));
				Call(server, new RpcC2M_DragonGuildApproval(), new DragonGuildApprovalRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastApprovalRes != null);

				Push(server, new PtcM2C_DragonGuildSettingChanged(), new DragonGuildSettingChanged { needApproval = 0u, recuitPPT = 12345u }, () => doc.ApproveSetting.PPT == 12345u);
				Assert.True(doc.ApproveSetting.autoApprove);
				Push(server, new PtcM2C_DragonGuildSettingChanged(), new DragonGuildSettingChanged { needApproval = 1u, recuitPPT = 777u }, () => doc.ApproveSetting.PPT == 777u);
				Assert.False(doc.ApproveSetting.autoApprove);

				// A failed setting change shows its tip; the document keeps the pushed settings.
				GameStart.HideTip();
				server.QueueReply(new RpcC2M_ChangeDragonGuildSetting().GetRpcType(), GameStart.Bytes(new ChangeDragonGuildSettingRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ChangeDragonGuildSetting());
				Tip(Failed);
				Assert.Equal(777u, doc.ApproveSetting.PPT);
			}
		}

		[Fact]
		public void DragonGuildDocumentKeepsLoginMembersShopRecordPositionAndBinding()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildDocument doc = XDragonGuildDocument.Doc;
				Push(server, new PtcM2C_LoginDragonGuildInfo(), new MyDragonGuild(), () => doc.MyDragonGuild != null);

				Call(server, new RpcC2M_AskDragonGuildMembers(), new DragonGuildMemberRes(), () => doc.MemberList != null);
				Call(server, new RpcC2M_GetDragonGuildShopRecord(), new GetDragonGuildShopRecordRes(), () => doc.ShopRecord != null);
				Call(server, new RpcC2M_ChangeDragonGuildPosition(), new ChangeDragonGuildPositionRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastPositionRes != null);
				Call(server, new RpcC2M_GetDragonGuildBindInfo(), new GetDragonGuildBindInfoRes { result = ErrorCode.ERR_SUCCESS }, () => doc.BindInfo != null);
				Call(server, new RpcC2M_DragonGuildBindGroupReq(), new DragonGuildBindRes { result = ErrorCode.ERR_SUCCESS }, () => doc.LastBindRes != null);

				// A failed bind shows its error and keeps the binding before it.
				GameStart.HideTip();
				DragonGuildBindRes bound = doc.LastBindRes;
				server.QueueReply(new RpcC2M_DragonGuildBindGroupReq().GetRpcType(), GameStart.Bytes(new DragonGuildBindRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_DragonGuildBindGroupReq());
				Tip(Failed);
				Assert.Same(bound, doc.LastBindRes);
			}
		}

		[Fact]
		public void LeaveRequestLeavesForThePlayerAndRemovesAnyOtherRole()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildDocument doc = XDragonGuildDocument.Doc;
				Push(server, new PtcM2C_LoginDragonGuildInfo(), new MyDragonGuild(), () => doc.MyDragonGuild != null);
				ulong self = XSingleton<XEntityMgr>.singleton.Player.Attributes.EntityID;
				uint type = new RpcC2M_LeaveFromDragonGuild().GetRpcType();

				RpcC2M_LeaveFromDragonGuild kick = new RpcC2M_LeaveFromDragonGuild();
				kick.oArg.roleid = self + 42ul;
				Call(server, kick, new LeaveDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => doc.KickedRoleID == self + 42ul);
				Assert.Equal(self + 42ul, Sent<LeaveDragonGuildArg>(server, type).roleid);
				Assert.NotNull(doc.MyDragonGuild);

				GameStart.HideTip();
				RpcC2M_LeaveFromDragonGuild failed = new RpcC2M_LeaveFromDragonGuild();
				failed.oArg.roleid = self;
				server.QueueReply(type, GameStart.Bytes(new LeaveDragonGuildRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(failed);
				Tip(Failed);
				Assert.NotNull(doc.MyDragonGuild);

				RpcC2M_LeaveFromDragonGuild leave = new RpcC2M_LeaveFromDragonGuild();
				leave.oArg.roleid = self;
				Call(server, leave, new LeaveDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => doc.MyDragonGuild == null);
			}
		}

		[Fact]
		public void DragonGuildListGoesToTheRankWithReasonTwoAndToTheListOtherwise()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XRankDocument rank = Doc<XRankDocument>(XRankDocument.uuID);
				RpcC2M_FetchDragonGuildList forRank = new RpcC2M_FetchDragonGuildList();
				forRank.oArg.reason = 2u;
				Call(server, forRank, new FetchDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => rank.DragonGuildListRes != null);
				Assert.Null(XDragonGuildListDocument.Doc.ListRes);
				Assert.Equal(2u, Sent<FetchDragonGuildListArg>(server, forRank.GetRpcType()).reason);

				RpcC2M_FetchDragonGuildList forList = new RpcC2M_FetchDragonGuildList();
				forList.oArg.reason = 1u;
				Call(server, forList, new FetchDragonGuildRes { result = ErrorCode.ERR_SUCCESS }, () => XDragonGuildListDocument.Doc.ListRes != null);
				Assert.Equal(1u, XDragonGuildListDocument.Doc.ListArg.reason);
			}
		}

		[Fact]
		public void TaskInfoAndChestsReachTheTaskDocumentByTaskType()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XDragonGuildTaskDocument doc = Doc<XDragonGuildTaskDocument>(XDragonGuildTaskDocument.uuID);
				GameStart.HideTip();
				server.QueueReply(new RpcC2M_GetDragonGuildTaskInfo().GetRpcType(), GameStart.Bytes(new GetDragonGuildTaskInfoRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetDragonGuildTaskInfo());
				Tip(Failed);
				Assert.Null(doc.TaskInfo);
				Call(server, new RpcC2M_GetDragonGuildTaskInfo(), new GetDragonGuildTaskInfoRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.TaskInfo != null);

				RpcC2G_GetDragonGuildTaskChest achieve = new RpcC2G_GetDragonGuildTaskChest();
				achieve.oArg.type = DragonGuildTaskType.TASK_ACHIVEMENT;
				achieve.oArg.taskid = 31u;
				Call(server, achieve, new GetDragonGuildTaskChestRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.FetchedAchieves.Contains(31u));
				GetDragonGuildTaskChestArg sent = Sent<GetDragonGuildTaskChestArg>(server, achieve.GetRpcType());
				Assert.Equal(DragonGuildTaskType.TASK_ACHIVEMENT, sent.type);
				Assert.Equal(31u, sent.taskid);

				RpcC2G_GetDragonGuildTaskChest task = new RpcC2G_GetDragonGuildTaskChest();
				task.oArg.type = DragonGuildTaskType.TASK_NORMAL;
				task.oArg.taskid = 32u;
				Call(server, task, new GetDragonGuildTaskChestRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.FetchedTasks.Contains(32u));
				Assert.DoesNotContain(32u, doc.FetchedAchieves);
				Assert.DoesNotContain(31u, doc.FetchedTasks);
			}
		}

		[Fact]
		public void DragonGuildShopAndRenameRepliesReachTheShopAndRenameDocuments()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XNormalShopDocument shop = Doc<XNormalShopDocument>(XNormalShopDocument.uuID);
				Call(server, new RpcC2M_GetDragonGuildShop(), new GetDragonGuildShopRes(), () => shop.DragonGuildGoodsList != null);
				Call(server, new RpcC2M_BuyDragonGuildShopItem(), new BuyDragonGuildShopItemRes(), () => shop.LastDragonGuildBuy != null);

				XRenameDocument rename = Doc<XRenameDocument>(XRenameDocument.uuID);
				GameStart.HideTip();
				server.QueueReply(new RpcC2M_ModifyDragonGuildName().GetRpcType(), GameStart.Bytes(new ModifyDragonGuildNameRes { result = ErrorCode.ERR_ITEM_NOT_ENOUGH }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ModifyDragonGuildName());
				Tip(XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"));
				Assert.Null(rename.LastDragonGuildRenameRes);
				Call(server, new RpcC2M_ModifyDragonGuildName(), new ModifyDragonGuildNameRes { result = ErrorCode.ERR_SUCCESS }, () => rename.LastDragonGuildRenameRes != null);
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
				Tip(Failed);
				Assert.Equal("Wolves", Sent<ModifyArg>(server, rpc.GetRpcType()).name);

				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ModifyRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ModifyMsGuildName());
				Tip(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2M_ModifyMsGuildName).FullName));

				XRenameDocument rename = Doc<XRenameDocument>(XRenameDocument.uuID);
				Push(server, new PtcM2C_ModifyGuildNameNtf(), new ModifyArg { name = "Ravens" }, () => rename.GuildName == "Ravens");
			}
		}

		[Fact]
		public void SkillPageSwitchKeepsThePageAskedForAndShowsRefusals()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XSkillTreeDocument doc = Doc<XSkillTreeDocument>(XSkillTreeDocument.uuID);
				RpcC2G_ChangeSkillSet rpc = new RpcC2G_ChangeSkillSet();
				rpc.oArg.index = 1u;
				Call(server, rpc, new ChangeSkillSetRes { errorcode = ErrorCode.ERR_SUCCESS, record = new SkillRecord() }, () => doc.SkillRecord != null);
				Assert.Equal(1u, doc.CurrentSkillPage);
				Assert.Equal(1u, Sent<ChangeSkillSetArg>(server, rpc.GetRpcType()).index);

				GameStart.HideTip();
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ChangeSkillSetRes { errorcode = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeSkillSet());
				Tip(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2G_ChangeSkillSet).FullName));
				server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(new ChangeSkillSetRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeSkillSet());
				Tip(Failed);
				Assert.Equal(1u, doc.CurrentSkillPage);
			}
		}

		[Fact]
		public void CareerReplyOpensTheCareerAndTheDeclarationReachesItsHomePage()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				PersonalCareerView view = DlgBase<PersonalCareerView, PersonalCareerBehaviour>.singleton;
				view.SetVisible(false, true);
				PersonalCareerRes career = new PersonalCareerRes { result = ErrorCode.ERR_SUCCESS };
				server.QueueReply(new RpcC2G_PersonalCareer().GetRpcType(), GameStart.Bytes(career));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PersonalCareer());
				Assert.True(GameStart.FramesUntil(() => view.IsVisible()));
				Assert.NotNull(view.Career);

				Call(server, new RpcC2G_ChangeDeclaration(), new ChangeDeclarationRes { result = ErrorCode.ERR_SUCCESS, declaration = "Hello there" }, () => view.HomepageHandler.m_Declaration.GetText() == "Hello there");

				GameStart.HideTip();
				server.QueueReply(new RpcC2G_ChangeDeclaration().GetRpcType(), GameStart.Bytes(new ChangeDeclarationRes { result = ErrorCode.ERR_FAILED, declaration = "No" }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_ChangeDeclaration());
				Tip(Failed);
				Assert.Equal("Hello there", view.HomepageHandler.m_Declaration.GetText());
				view.SetVisible(false, true);
			}
		}

		[Fact]
		public void TerritoryNoticesAndIntelligenceReachTheTerritoryDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XGuildTerritoryDocument doc = Doc<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
				Push(server, new PtcM2C_NoticeGuildTerrEnd(), new NoticeGuildTerrEnd(), () => doc.bHavaShowMessageIcon);
				Push(server, new PtcM2C_NoticeGuildTerrBattleWin(), new NoticeGuildTerrBattleWin { id = 5u, guildid = 900ul }, () => doc.CityGuilds.ContainsKey(5u));
				Assert.Equal(900ul, doc.CityGuilds[5u]);
				Push(server, new PtcM2C_NoticeGuildTerrBigIcon(), new NoticeGuildTerrBigIcon { isnow = true }, () => doc.TerritoryStyle == XGuildTerritoryDocument.GuildTerritoryStyle.TERRITORY_WAR);
				Push(server, new PtcM2C_NoticeGuildTerrBigIcon(), new NoticeGuildTerrBigIcon { isnow = false }, () => doc.TerritoryStyle == XGuildTerritoryDocument.GuildTerritoryStyle.DAILY_WAR);
				Call(server, new RpcC2M_ReqGuildTerrIntellInfo(), new ReqGuildTerrIntellInfoRes(), () => doc.IntellInfo != null);
			}
		}

		[Fact]
		public void WorldBossCountDownAttributesAndSyncReachTheWorldBossDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XWorldBossDocument doc = Doc<XWorldBossDocument>(XWorldBossDocument.uuID);
				Push(server, new PtcG2C_CountDownNtf(), new CountDownNtf { time = 30u }, () => doc.LeaveSceneTime == 30u);
				Push(server, new PtcG2C_WorldBossGuildAddAttrSyncClientNtf(), new WorldBossGuildAddAttrSyncClient(), () => doc.GuildAttrSync != null);

				GameStart.HideTip();
				server.QueueReply(new RpcC2M_WorldBossGuildAddAttr().GetRpcType(), GameStart.Bytes(new WorldBossGuildAddAttrRes { errorcode = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_WorldBossGuildAddAttr());
				Tip(Failed);
				Assert.Null(doc.EncourageTwo);
				Call(server, new RpcC2M_WorldBossGuildAddAttr(), new WorldBossGuildAddAttrRes { errorcode = ErrorCode.ERR_SUCCESS }, () => doc.EncourageTwo != null);
			}
		}

		[Fact]
		public void PokerRefundPayRewardFriendOrderAndGiftsReachTheirDocumentsAndDialog()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XJokerKingDocument joker = Doc<XJokerKingDocument>(XJokerKingDocument.uuID);
				Push(server, new PtcM2C_PokerTournamentEndReFund(), new PokerTournamentEndReFundMsg(), () => joker.IsGameOver);

				Call(server, new RpcC2G_GetPayReward(), new GetPayRewardRes { errorcode = ErrorCode.ERR_SUCCESS }, () => XWelfareDocument.Doc.LittleGiftBox != null);

				XRechargeDocument recharge = Doc<XRechargeDocument>(XRechargeDocument.uuID);
				Call(server, new RpcC2G_PayFriendItem(), new PayFriendItemRes { ret = ErrorCode.ERR_SUCCESS }, () => recharge.FriendGoodsOrder != null);

				GiftClaimDlg gifts = DlgBase<GiftClaimDlg, GiftClaimBehaviour>.singleton;
				AllGiftIBItem all = new AllGiftIBItem { gift = new List<GiftIBItem> { new GiftIBItem(), new GiftIBItem() } };
				Push(server, new PtcG2C_AllGiftIBItemNtf(), all, () => gifts.Gifts != null);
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
				Tip(XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"));

				XRechargeDocument recharge = Doc<XRechargeDocument>(XRechargeDocument.uuID);
				server.QueueReply(new RpcC2G_PayFriendItem().GetRpcType(), GameStart.Bytes(new PayFriendItemRes { ret = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PayFriendItem());
				Tip(Failed);
				server.QueueReply(new RpcC2G_PayFriendItem().GetRpcType(), GameStart.Bytes(new PayFriendItemRes { ret = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_PayFriendItem());
				Tip(XStringDefineProxy.GetString("ERR_INVALID_REQUEST", typeof(Process_RpcC2G_PayFriendItem).FullName));
				Assert.Null(recharge.FriendGoodsOrder);
			}
		}
	}
}
