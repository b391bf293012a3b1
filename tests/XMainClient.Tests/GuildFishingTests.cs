using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GuildFishingTests
	{
		private const uint RequestGuildFish = 11573u;
		private const uint GetGuildFishBuff = 1018u;
		private const uint LeaveFromGuild = 2565u;
		private const uint UpdateGuildFishInfo = 29709u;
		private const ulong Bait = 90UL;
		private const ulong Me = GameStart.RoleID;

		private static XGuildFishingDocument Doc
		{
			get { return XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID); }
		}

		private static GuildFishingDlg Dlg
		{
			get { return DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton; }
		}

		private static XPlayer Player
		{
			get { return XSingleton<XEntityMgr>.singleton.Player; }
		}

		// A role of the first profession at level 20 with the bait given, in a level 3 guild (the
		// guild's login notice), with the fishing dialog open.
		private static GameServer.GameServer StartAtThePond(int bait)
		{
			// The dialog of an earlier start still holds that start's documents.
			Dlg.UnLoad();
			GameServer.GameServer server = GameStart.StartOnline();
			GameStart.Push(server, new PtcM2C_LoginGuildInfo(), new MyGuild { level = 3u }, () => XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).Level == 3u);
			GameStart.Login(server, 20u, 1u, bait > 0 ? new[] { GameStart.Item(Bait, 901, bait) } : new Item[0]);
			Dlg.SetVisible(true, true);
			GameStart.HideTip();
			return server;
		}

		private static GuildFishInfo Info(UpdateGuildFishType type, GuildBuffData buff, params ulong[] fishers)
		{
			GuildFishInfo info = new GuildFishInfo { UpdateType = type, buff = buff ?? new GuildBuffData() };
			foreach (ulong id in fishers)
			{
				info.fishers.Add(new GuildFishData { Id = id });
			}
			return info;
		}

		private static void Push(GameServer.GameServer server, GuildFishInfo info)
		{
			server.Push(UpdateGuildFishInfo, GameStart.Bytes(info));
		}

		private static void Click(IXUIObject button)
		{
			button.gameObject.SendMessage("OnClick");
		}

		// Opening shows the guild shortcuts; the fishers' state the server sends fills the dialog.
		[Fact]
		public void OpenDialogShowsTheFishingStateTheServerSends()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				GuildFishingBehaviour ui = Dlg.uiBehaviour;
				Push(server, Info(UpdateGuildFishType.UpdateAll, null, Me, 11UL, 12UL, 13UL, 14UL, 15UL));
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 6));
				Assert.Equal("6", ui.m_CurFishingMemberNumLb.GetText());
				Assert.Equal("5%", ui.m_RareRateAdditionLb.GetText());
				Assert.Equal("3", ui.m_GuildLevelNum.GetText());
				Assert.Equal("2", ui.m_StoshNum.GetText());
				Assert.False(ui.m_NoStoshOnTop.activeSelf);
				// A fisher already listed is passed over, and the new one after it is still added.
				Push(server, Info(UpdateGuildFishType.Add, null, 11UL, 16UL));
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 7));
			}
		}

		// The start request, the catch the server reports and the stop.
		[Fact]
		public void StartFishingSendsTheRequestAndTheServerDrivesTheCatchAndTheStop()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				GuildFishingBehaviour ui = Dlg.uiBehaviour;
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes()));
				Click(ui.m_StartFishingBtn);
				Assert.Equal(GuildFishOperation.Join, GameStart.Message<ReqGuildFishArg>(server.WaitFor(RequestGuildFish, 5000).Data).operation);
				Assert.True(GameStart.FramesUntil(() => Player.GetXComponent(XFishingComponent.uuID) != null));
				Assert.True(Doc.IsFishing);
				// The server puts the player's outlook in the fishing state.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_Fish, () => Player.Attributes.Outlook.state.type == OutLookStateType.OutLook_Fish);
				Assert.True(Doc.IsFishing);
				Assert.True(ui.m_InFishingFrame.activeSelf && ui.m_AutoFishingTips.activeSelf);
				Assert.True(XSingleton<XInput>.singleton.Freezed);
				Assert.Equal("Warrior_fishing_idle", Player.SpecifiedAnimation);
				Assert.Equal("Rod_idle", Player.Equipment.FishingRodAnimation);

				// The player's line goes in: the bar counts down the time the server gives.
				GuildFishInfo add = Info(UpdateGuildFishType.Add, null, Me);
				add.remaintime = 10u;
				Push(server, add);
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 1));
				Assert.Equal(8f, Doc.FishingNeedTime);
				Assert.Equal("1", ui.m_CurFishingMemberNumLb.GetText());

				// The catch comes out: the bar is emptied and the player leaves the list.
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 0));
				Assert.Equal(0f, ui.m_GuildAutoTimeProgress.value);

				// The outlook change out of the fishing state ends it.
				GameStart.PushOutlookState(server, OutLookStateType.OutLook_Normal, () => !Doc.IsFishing);
				Assert.Null(Player.GetXComponent(XFishingComponent.uuID));
				Assert.True(ui.m_NotFishingFrame.activeSelf && !ui.m_InFishingFrame.activeSelf);
				Assert.False(XSingleton<XInput>.singleton.Freezed);
				// The server ended it, so no leave request goes out.
				GameStart.Frames(5);
				Assert.Equal(1, GameStart.Count(server, RequestGuildFish));
			}
		}

		// The fish-info notice and the buff reply update the list and the buff tips.
		[Fact]
		public void FishInfoAndBuffReplyUpdateTheListAndTheBuffTips()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				GuildFishingBehaviour ui = Dlg.uiBehaviour;
				Push(server, Info(UpdateGuildFishType.UpdateAll, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffReduceCD, remaintime = 3, value = 5u }, Me, 11UL, 12UL));
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 3));
				Assert.Equal("3", ui.m_CurFishingMemberNumLb.GetText());
				// The countdown tip is counted down once before it shows.
				Assert.True(GameStart.FramesUntil(() => ui.m_Tips.GetText() == "Waits 5 s shorter, 2 s left"));
				GameStart.Frames(25);
				Assert.Empty(Doc.GuildFishBuffDatasList);

				server.QueueReply(GetGuildFishBuff, GameStart.Bytes(new GuildFishRes { buff = new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffMultiple, remaintime = 30, value = 2u } }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetGuildFishBuff());
				Assert.True(GameStart.FramesUntil(() => ui.m_Tips.GetText() == "Catches count 2 times"));
				Assert.Null(Doc.SelfGuildFishInfo);
			}
		}

		// The introduction lists each guild level's rewards and spares from its table.
		[Fact]
		public void IntroductionListsTheFishOfItsTable()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				Click(Dlg.uiBehaviour.m_FishLevelBtn);
				Transform intro = Dlg.uiBehaviour.transform.Find("GuildFishDlg");
				Assert.True(intro.gameObject.activeInHierarchy);
				Assert.Equal("2", (intro.Find("Bg/Stoshes").GetComponent("XUILabel") as IXUILabel).GetText());
				// Each shown row: its level, then its item icons by id, a spare marked by its label.
				Transform scroll = intro.Find("Bg/Bg/ScrollView");
				SortedDictionary<string, string> rows = new SortedDictionary<string, string>();
				for (int i = 0; i < scroll.childCount; i++)
				{
					Transform row = scroll.GetChild(i);
					if (row.gameObject.name != "RewardTpl(Clone)" || !row.gameObject.activeSelf)
					{
						continue;
					}
					string line = string.Empty;
					for (int j = 0; j < row.childCount; j++)
					{
						Transform item = row.GetChild(j);
						if (item.gameObject.name != "ItemTpl(Clone)" || !item.gameObject.activeSelf)
						{
							continue;
						}
						IXUILabel spare = item.Find("ssssss").GetComponent("XUILabel") as IXUILabel;
						line += (item.Find("Icon").GetComponent("XUISprite") as IXUISprite).ID + (spare.IsVisible() ? "(" + spare.GetText() + ") " : " ");
					}
					rows[(row.Find("Bg/Point/Num").GetComponent("XUILabel") as IXUILabel).GetText()] = line;
				}
				Assert.Equal(new string[] { "1", "2", "3" }, rows.Keys);
				Assert.Equal("902 904(Spare) ", rows["1"]);
				Assert.Equal("902 903 904(Spare) ", rows["2"]);
				Assert.Equal("902 903 904(Spare) 905(Spare) ", rows["3"]);
			}
		}

		// What comes into the bag at each catch is kept for the session, past the start reply
		// that begins each cast again, and leaving shows it.
		[Fact]
		public void TwoCatchesThenLeavingShowTheRewardWithBoth()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes()));
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				Assert.True(GameStart.FramesUntil(() => Doc.IsFishing && Player.GetXComponent(XFishingComponent.uuID) != null));
				GameStart.Frames(11);
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				GameStart.Frames(21);
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => Player.SpecifiedAnimation == "Warrior_fishing_pull"));
				GameStart.AddItems(server, GameStart.Item(91UL, 902, 1));
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes()));
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => GameStart.Count(server, RequestGuildFish) == 2 && Player.SpecifiedAnimation == "Warrior_fishing_idle"));
				GameStart.AddItems(server, GameStart.Item(92UL, 903, 2));

				Click(Dlg.uiBehaviour.m_Close);
				RewdAnimDlg reward = DlgBase<RewdAnimDlg, RewdAnimBehaviour>.singleton;
				Assert.True(reward.IsVisible());
				Assert.Equal("Your catch", reward.uiBehaviour.m_Title.GetText());
				Transform items = reward.uiBehaviour.transform.Find("Bg/Items");
				List<string> shown = new List<string>();
				for (int i = 0; i < items.childCount; i++)
				{
					if (items.GetChild(i).gameObject.name == "ItemTpl(Clone)" && items.GetChild(i).gameObject.activeSelf)
					{
						shown.Add(GameStart.Sprite(items.GetChild(i), "Icon") + " " + GameStart.Label(items.GetChild(i), "Num"));
					}
				}
				Assert.Equal(new List<string> { "icon_armor_chip 1", "icon_crimson_paint 2" }, shown);
				reward.SetVisible(false, true);
			}
		}

		// A buff notice starts the roll; the wheel stopped in the hit zone sends the buff request.
		[Fact]
		public void ABuffNoticeRollsAndAHitAsksForTheBuff()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				GuildFishingBehaviour ui = Dlg.uiBehaviour;
				Push(server, Info(UpdateGuildFishType.Notify, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffMultiple, remaintime = 30, value = 2u }));
				Assert.True(GameStart.FramesUntil(() => ui.m_roll.activeSelf));
				Assert.StartsWith("Stop the wheel for a double catch:", ui.m_Tips.GetText());
				ui.m_rollFx.localEulerAngles = new Vector3(0f, 0f, 44f);
				Click(ui.m_rollBtn);
				Assert.Equal(GuildFishBuffType.GuildBuffMultiple, GameStart.Sent<GuildFishBuffArg>(server, GetGuildFishBuff).bufftype);
				Assert.Empty(Doc.GuildFishBuffDatasList);
			}
		}

		// The court tip shows on starting only once the privilege notice gives the privilege.
		[Fact]
		public void TheCourtTipShowsForAPlayerWithThePrivilege()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				GameStart.Frames(3);
				Assert.Null(GameStart.TipText);
				Click(Dlg.uiBehaviour.m_Close);

				PayMemberPrivilege privilege = new PayMemberPrivilege();
				privilege.privileges.Add(0);
				GameStart.Push(server, new PtcG2C_PayMemberPrivilegeNtf(), privilege, () => XWelfareDocument.Doc.PayMemberPrivilege != null);
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				GameStart.TipIs("Court privilege: your catch is worth more");
			}
		}

		// The home fishing reply fills the home fishing document; guild fishing goes on, and a
		// failed reply stops fishing at home only.
		[Fact]
		public void TheHomeFishingReplyLeavesGuildFishingAsItWas()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes()));
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				Assert.True(GameStart.FramesUntil(() => Player.GetXComponent(XFishingComponent.uuID) != null));
				XHomeFishingDocument home = GameStart.Doc<XHomeFishingDocument>(XHomeFishingDocument.uuID);
				GameStart.Call(server, new RpcC2M_GardenFishInfo(), new GardenFishInfoRes { fish_level = 6u, experiences = 120u }, () => home.FishingLevel == 6u);
				Assert.Equal(120u, home.CurrentExp);
				Assert.Equal(1u, Doc.FishingLevel);

				GameStart.Call(server, new RpcC2M_GardenFishInfo(), new GardenFishInfoRes { result = ErrorCode.ERR_FAILED, fish_level = 9u }, () => GameStart.TipText != null);
				Assert.Equal("Operation failed", GameStart.TipText);
				Assert.NotNull(server.WaitFor(new PtcC2M_GardenFishStop().GetProtoType(), 5000));
				Assert.Equal(6u, home.FishingLevel);
				Assert.True(Doc.IsFishing && Dlg.uiBehaviour.m_InFishingFrame.activeSelf);
				Assert.Equal(1, GameStart.Count(server, RequestGuildFish));
			}
		}

		// The start button needs bait; the start reply begins fishing only on success.
		[Fact]
		public void StartNeedsBaitAndASuccessfulReply()
		{
			using (GameServer.GameServer server = StartAtThePond(0))
			{
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				GameStart.TipIs("No bait left: get some in the guild shop");
				Assert.True(DlgBase<ItemAccessDlg, ItemAccessDlgBehaviour>.singleton.IsVisible());
				Assert.False(Doc.IsFishing);

				GameStart.AddItems(server, GameStart.Item(Bait, 901, 1));
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes { result = ErrorCode.ERR_GUILDFISHLIMIT }));
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				GameStart.TipIs("No more fishing today");
				Assert.Null(Player.GetXComponent(XFishingComponent.uuID));
			}
		}

		// Each stage after the cast waits for the server's update (clips here last 0 s); a catch asks
		// again while bait lasts and stops with the shop tip when there is none.
		[Fact]
		public void EachCatchAsksAgainWhileBaitLasts()
		{
			using (GameServer.GameServer server = StartAtThePond(2))
			{
				server.QueueReply(RequestGuildFish, GameStart.Bytes(new ReqGuildFishRes()));
				Click(Dlg.uiBehaviour.m_StartFishingBtn);
				Assert.True(GameStart.FramesUntil(() => Doc.IsFishing && Player.GetXComponent(XFishingComponent.uuID) != null));
				GameStart.Frames(11);
				Assert.Equal("Warrior_fishing_cast", Player.SpecifiedAnimation);
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => Player.SpecifiedAnimation == "Warrior_fishing_wait"));
				GameStart.Frames(21);
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => Player.SpecifiedAnimation == "Warrior_fishing_pull"));
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				Assert.True(GameStart.FramesUntil(() => GameStart.Count(server, RequestGuildFish) == 2));
				Assert.Equal("Warrior_fishing_win", Player.SpecifiedAnimation);

				ItemChangedNtf eaten = new ItemChangedNtf();
				eaten.RemoveItems.Add(Bait);
				GameStart.Push(server, new PtcG2C_ItemChangedNtf(), eaten, () => XBagDocument.BagDoc.GetItemCount(901) == 0UL);
				Push(server, Info(UpdateGuildFishType.Remove, null, Me));
				GameStart.TipIs("No bait left: get some in the guild shop");
				Assert.False(Dlg.uiBehaviour.m_AutoFishingTips.activeSelf);
				Assert.Equal(2, GameStart.Count(server, RequestGuildFish));
			}
		}

		// Near the pond of the guild hall a spare fish that comes into the bag sets off the
		// firework; leaving the scene ends that.
		[Fact]
		public void NearThePondASpareFishSetsOffTheFireworkUntilTheSceneIsLeft()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				GameStart.EnterScene(server, 3u, SceneType.SCENE_GUILD_HALL);
				// What the pond's trigger in the scene calls; the scene is not in this build.
				Doc.SetFishingUIState(true);
				Transform firework = Dlg.uiBehaviour.m_FxFirework.transform;
				GameStart.AddItems(server, GameStart.Item(91UL, 904, 1));
				Assert.Equal(1, firework.childCount);
				GameObject played = firework.GetChild(0).gameObject;

				// The item change that follows the leave comes after it.
				Assert.True(server.Push(new PtcG2C_LeaveSceneNtf().GetProtoType(), GameStart.Bytes(new LeaveSceneNtf())));
				GameStart.AddItems(server, GameStart.Item(92UL, 904, 1));
				Assert.Same(played, firework.GetChild(firework.childCount - 1).gameObject);
			}
		}

		// Which buffs are kept: a counting ReduceCD goes first and only once, a buff without time is
		// dropped, a failed or empty buff reply adds nothing, and leaving keeps only the ReduceCD.
		[Fact]
		public void BuffsAreKeptByTheirRules()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				// Hidden, the dialog does not take the buffs off the list to show them.
				Dlg.SetVisible(false, true);
				Push(server, Info(UpdateGuildFishType.UpdateAll, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffMultiple, remaintime = 5, value = 2u }, 11UL));
				Push(server, Info(UpdateGuildFishType.UpdateAll, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffReduceCD, remaintime = 3, value = 5u }, 11UL, 12UL));
				Push(server, Info(UpdateGuildFishType.UpdateAll, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffReduceCD, remaintime = 4, value = 6u }, 11UL, 12UL, 13UL));
				Push(server, Info(UpdateGuildFishType.UpdateAll, new GuildBuffData { bufftype = GuildFishBuffType.GuildBuffRedpacket, remaintime = 0, value = 9u }, 11UL, 12UL, 13UL, 14UL));
				Assert.True(GameStart.FramesUntil(() => Doc.CacheFishersDataList.Count == 4));
				Assert.Equal(2, Doc.GuildFishBuffDatasList.Count);
				Assert.Equal(GuildFishBuffType.GuildBuffReduceCD, Doc.GuildFishBuffDatasList[0].Buff.bufftype);
				Assert.Equal(5u, Doc.GuildFishBuffDatasList[0].Buff.value);

				// The replies come back in order: when the failure's tip shows, the empty buff is in.
				server.QueueReply(GetGuildFishBuff, GameStart.Bytes(new GuildFishRes { buff = new GuildBuffData() }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetGuildFishBuff());
				server.QueueReply(GetGuildFishBuff, GameStart.Bytes(new GuildFishRes { result = ErrorCode.ERR_FAILED }));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_GetGuildFishBuff());
				GameStart.TipIs("Operation failed");
				Assert.Equal(2, Doc.GuildFishBuffDatasList.Count);

				Doc.LeaveFishing();
				Assert.Single(Doc.GuildFishBuffDatasList);
				Assert.Equal(GuildFishOperation.Leave, GameStart.Message<ReqGuildFishArg>(server.WaitFor(RequestGuildFish, 5000).Data).operation);
			}
		}

		// Leaving the guild: a refused request shows its tip; the player leaving ends fishing and the
		// guild; another role is a member removed.
		[Fact]
		public void LeaveGuildReplyTellsThePlayerLeavingFromAMemberRemoved()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				XGuildDocument guild = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
				RpcC2M_LeaveFromGuild rpc = new RpcC2M_LeaveFromGuild();
				server.QueueReply(LeaveFromGuild, GameStart.Bytes(new LeaveGuildRes { result = ErrorCode.ERR_INVALID_REQUEST }));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				GameStart.TipIs("The request was refused: XMainClient.Process_RpcC2M_LeaveFromGuild");

				rpc = new RpcC2M_LeaveFromGuild();
				rpc.oArg.roleID = 77UL;
				server.QueueReply(LeaveFromGuild, GameStart.Bytes(new LeaveGuildRes()));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => XDocuments.GetSpecificDocument<XGuildMemberDocument>(XGuildMemberDocument.uuID).KickedRoleID == 77UL));
				Assert.True(guild.bInGuild);

				Doc.IsFishing = true;
				rpc = new RpcC2M_LeaveFromGuild();
				rpc.oArg.roleID = Player.ID;
				server.QueueReply(LeaveFromGuild, GameStart.Bytes(new LeaveGuildRes()));
				XSingleton<XClientNetwork>.singleton.Send(rpc);
				Assert.True(GameStart.FramesUntil(() => !guild.bInGuild));
				Assert.False(Doc.IsFishing);
				Assert.True(Dlg.uiBehaviour.m_NotFishingFrame.activeSelf);
				Assert.Equal(GuildFishOperation.Leave, GameStart.Message<ReqGuildFishArg>(server.WaitFor(RequestGuildFish, 5000).Data).operation);
			}
		}

		// A guild shortcut is lit once the guild level and the player's level open it; below the guild
		// level its click only says the level needed.
		[Fact]
		public void GuildShortcutsFollowTheGuildLevel()
		{
			using (GameServer.GameServer server = StartAtThePond(1))
			{
				GuildFishingBehaviour ui = Dlg.uiBehaviour;
				IXUILabel hall = ui.GetSysButton(XSysDefine.XSys_GuildHall).gameObject.transform.Find("OpenAtLevel").GetComponent("XUILabel") as IXUILabel;
				IXUILabel gvg = ui.GetSysButton(XSysDefine.XSys_CrossGVG).gameObject.transform.Find("OpenAtLevel").GetComponent("XUILabel") as IXUILabel;
				Assert.False(hall.IsVisible());
				Assert.True(gvg.IsVisible());
				Click(ui.GetSysButton(XSysDefine.XSys_CrossGVG));
				GameStart.TipIs("Needs guild level 4");
			}
		}
	}
}
