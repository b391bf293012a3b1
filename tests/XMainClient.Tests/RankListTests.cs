using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class RankListTests
	{
		private static RankData Row(ulong id, string name, uint rank, uint score)
		{
			RankData data = new RankData { RoleId = id, RoleName = name, Rank = rank, RoleLevel = score, powerpoint = score };
			data.itemscore = score;
			data.itempsychiclevel = score;
			data.pkpoint = score;
			data.damage = score;
			data.time = uint.MaxValue;
			data.duelpvp = new DuelPvpRankData { point = score };
			data.NigMoLine = new NigMoLineData { PassTime = score };
			data.skycity = new SkyCityRankData { roleid = id, rolename = name, floor = score };
			return data;
		}

		private static Tuple<XBaseRankList, Func<XBaseRankInfo, object>> B(XBaseRankList board, Func<XBaseRankInfo, object> value)
		{
			return Tuple.Create(board, value);
		}

		// The client started against the stand-in, logged in as the role given.
		private static GameServer.GameServer StartAs(ulong id, string name, uint level)
		{
			GameServer.GameServer server = GameStart.StartOnline();
			RoleAllInfo role = GameStart.Role(level, 0u);
			role.Brief.roleid = id;
			role.Brief.name = name;
			GameStart.Login(server, role);
			return server;
		}

		[Fact]
		public void RankReplyOfEachKindFillsItsListInOrderWithTheOwnEntry()
		{
			GameStart.Start();
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankList = new RankList(), RoleRankData = Row(7UL, "Me", 4u, 500u) };
			res.RankList.RankData.Add(Row(11UL, "Ann", 0u, 900u));
			res.RankList.RankData.Add(Row(12UL, "Bob", 1u, 800u));
			res = GameStart.Message<ClientQueryRankListRes>(GameStart.Bytes(res));
			Func<XBaseRankInfo, object> value = e => e.value;
			Func<XBaseRankInfo, object> id = e => e.id;
			Func<XBaseRankInfo, object> damage = e => (ulong)((e as XWorldBossDamageRankInfo)?.damage ?? (e as XWorldBossGuildRankInfo)?.damage ?? ((XWorldBossGuildRoleRankInfo)e).damage);
			List<Tuple<XBaseRankList, Func<XBaseRankInfo, object>>> boards = new List<Tuple<XBaseRankList, Func<XBaseRankInfo, object>>>
			{
				B(new XLevelRankList(), value),
				B(new XFashionRankList(), value),
				B(new XItemScoreRankList(), value),
				B(new XItemPsychicRankList(), value),
				B(new XCampDuelRankLeftList(), value),
				B(new XCampDuelRankRightList(), value),
				B(new XDuelPVPRankList(), value),
				B(new XNightmareYardRankList(), value),
				B(new XGuildBossRankList(), value),
				B(new XGuildDragonGuildRankList(), value),
				B(new XGuildDragonGuildRoleRankList(), value),
				B(new XQualifyingRankList(), e => (ulong)((XQualifyingRankInfo)e).rankScore),
				B(new XSkyArenaList(), e => (ulong)((XSkyArenaRankInfo)e).floor),
				B(new XWorldBossDamageRankList(), damage),
				B(new XWorldBossGuildRankList(), damage),
				B(new XWorldBossGuildRoleRankList(), damage),
				B(new XFlowerRankNormalList(), id),
				B(new XFlowerRankActivityList(), id),
				B(new XPetRankList(), id),
				B(new XTeamTowerRankList(), id),
				B(new XDragonGuildRankList(), id),
				B(new XBigMeleeRankList(), id),
				B(new XChickenDinnerRankList(), id)
			};
			foreach (Tuple<XBaseRankList, Func<XBaseRankInfo, object>> board in boards)
			{
				XRankDocument.ProcessRankListData(res.RankList, board.Item1);
				XRankDocument.ProcessSelfRankData(res, board.Item1);
				bool byId = board.Item2 == id;
				Assert.Equal(new[] { "Ann", "Bob" }, board.Item1.rankList.Select(e => e.name));
				Assert.Equal(new object[] { byId ? 11UL : 900UL, byId ? 12UL : 800UL }, board.Item1.rankList.Select(board.Item2));
				XBaseRankInfo mine = board.Item1.GetLatestMyRankInfo();
				Assert.Equal(new object[] { "Me", 4u, byId ? 7UL : 500UL }, new object[] { mine.name, mine.rank, board.Item2(mine) });
			}
		}

		[Fact]
		public void GvgRankFrameShowsARowPerRoleWithTheValueOfItsKind()
		{
			GameStart.Start();
			GameObject panel = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/GuildArena/GVGBattleMain");
			CrossGVGBattleRankFrame frame = null;
			DlgHandlerBase.EnsureCreate(ref frame, panel, null, true);
			List<GmfRole> roles = new List<GmfRole>
			{
				new GmfRole { rolename = "Ann", ppt = 5000u, pkpoint = 30u },
				new GmfRole { rolename = "Bob", ppt = 4000u, pkpoint = 20u }
			};
			frame.SetupRanks(roles, new CrossGVGBattleMember());
			Assert.Equal(new[] { "1 Ann 5000", "2 Bob 4000" }, RankListTests.Rows(frame));
			frame.SetupRanks(roles.Take(1).ToList(), new InnerGVGBattleMember());
			Assert.Equal(new[] { "1 Ann 30" }, RankListTests.Rows(frame));
		}

		private static IEnumerable<string> Rows(DlgHandlerBase frame)
		{
			Transform members = frame.transform.Find("Members");
			for (int i = 0; i < members.childCount; i++)
			{
				Transform row = members.GetChild(i);
				if (row.gameObject.activeSelf)
				{
					yield return string.Join(" ", new[] { "Rank", "Name", "Fight" }.Select(w => row.Find(w).GetComponent<IXUILabel>().GetText()));
				}
			}
		}

		[Fact]
		public void UnrankedPlayerGetsAnInvalidRankShownWithOwnNameAndValue()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankList = new RankList() };
			res.RankList.RankData.Add(Row(11UL, "Ann", 0u, 900u));
			XLevelRankList level = new XLevelRankList();
			XFashionRankList fashion = new XFashionRankList();
			XDuelPVPRankList duel = new XDuelPVPRankList();
			foreach (XBaseRankList board in new XBaseRankList[] { level, fashion, duel })
			{
				XRankDocument.ProcessRankListData(res.RankList, board);
				XRankDocument.ProcessSelfRankData(res, board);
				Assert.Equal(XRankDocument.INVALID_RANK, board.myRankInfo.rank);
			}
			Assert.Equal(new object[] { "Me", 42UL }, new object[] { level.GetLatestMyRankInfo().name, level.GetLatestMyRankInfo().value });
			Assert.Equal(new object[] { "Me", 0UL }, new object[] { fashion.GetLatestMyRankInfo().name, fashion.GetLatestMyRankInfo().value });
			Assert.Null(duel.GetLatestMyRankInfo().name);
			// A reply without a list leaves the board as it was.
			XRankDocument.ProcessRankListData(null, level);
			Assert.Equal("Ann", level.rankList.Single().name);
		}

		[Fact]
		public void ValueTextsShowDamageOrKillTimeAndPassTime()
		{
			GameStart.Start();
			XGuildDragonGuildRankInfo guild = new XGuildDragonGuildRankInfo();
			guild.ProcessData(new RankData { RoleName = "Ann", damage = 1234.9f, time = uint.MaxValue });
			Assert.Equal(new object[] { 1234UL, "Damage 1,234" }, new object[] { guild.value, guild.GetValue() });
			XGuildDragonGuildRoleRankInfo role = new XGuildDragonGuildRoleRankInfo();
			role.ProcessData(new RankData { RoleName = "Ann", damage = 10f, time = 125u });
			Assert.Equal("Killed in 2m 5s", role.GetValue());
			XNightmareRankInfo nightmare = new XNightmareRankInfo();
			nightmare.ProcessData(new RankData { RoleName = "Ann", NigMoLine = new NigMoLineData { PassTime = 3725u } });
			Assert.Equal("01:02:05", nightmare.GetValue());
			nightmare.ProcessData(GameStart.Message<RankData>(GameStart.Bytes(new RankData { RoleName = "Ann", NigMoLine = new NigMoLineData() })));
			Assert.Equal(new object[] { 1UL, 1u, "00:01", 0u, false }, new object[] { nightmare.value, nightmare.levelCount, nightmare.GetValue(), nightmare.powerPoint, nightmare.roleIsOnLine });
		}

		[Fact]
		public void NamesCarryTheTitleOfTheTitleTable()
		{
			GameStart.Start();
			XLevelRankInfo level = new XLevelRankInfo();
			level.ProcessData(new RankData { RoleName = "Ann", titleID = 2u });
			Assert.Equal("Veteran [u]Ann[/u]", level.formatname);
			level.ProcessData(new RankData { RoleName = "Ann", titleID = 99u });
			Assert.Equal("[u]Ann[/u]", level.formatname);
			XWorldBossDamageRankInfo boss = new XWorldBossDamageRankInfo();
			boss.ProcessData(new RankData { RoleName = "Ann", titleID = 1u });
			Assert.Equal("Novice Ann", boss.formatname);
			XNightmareRankInfo nightmare = new XNightmareRankInfo();
			RankData data = new RankData { RoleName = "Ann", titleID = 1u };
			data.titleIDs.Add(3u);
			nightmare.ProcessData(data);
			Assert.Equal("Champion [u]Ann[/u]", nightmare.formatname);
			Assert.Equal("Champion", XTitleDocument.GetTitleWithFormat(3u));
		}

		[Fact]
		public void RecordsWithoutTheirBoardsPartKeepEarlierValues()
		{
			GameStart.Start();
			RankData full = Row(11UL, "Ann", 0u, 900u);
			full.pkextradata = new PkExtraData { joincount = 6u };
			full.riftRankData = new RiftRankData { passTime = 60u, riftFloor = 9u };
			RankData bare = new RankData { RoleId = 12UL, RoleName = "Bob", Rank = 3u };
			XDuelPVPRankInfo duel = new XDuelPVPRankInfo();
			XSkyArenaRankInfo sky = new XSkyArenaRankInfo();
			XRiftRankInfo rift = new XRiftRankInfo();
			XQualifyingRankInfo qualifying = new XQualifyingRankInfo();
			foreach (XBaseRankInfo info in new XBaseRankInfo[] { duel, sky, rift, qualifying })
			{
				info.ProcessData(full);
				info.ProcessData(bare);
				Assert.Equal(3u, info.rank);
			}
			Assert.Equal(new object[] { "Bob", 900UL }, new object[] { duel.name, duel.value });
			Assert.Equal(new object[] { "Ann", 11UL, 900u }, new object[] { sky.name, sky.id, sky.floor });
			Assert.Equal(new object[] { null, 60u, 9u }, new object[] { rift.name, rift.passtime, rift.floor });
			Assert.Equal(new object[] { "Bob", 0u, 6u }, new object[] { qualifying.name, qualifying.rankScore, qualifying.totalNum });
		}

		[Fact]
		public void MeleeGuildAndContributionRecordsFillTheirEntries()
		{
			using (GameServer.GameServer server = StartAs(7UL, "Me", 42u))
			{
				XBigMeleeRankInfo melee = new XBigMeleeRankInfo();
				melee.ProcessData(new MayhemRankInfo { roleid = 11UL, point = 70u, name = "Ann", svrname = "S2", pro = 3u, killcount = 4u });
				Assert.Equal(new object[] { 11UL, 70UL, "Ann", "S2", 3u, 4u }, new object[] { melee.id, melee.value, melee.name, melee.serverName, melee.profession, melee.kill });
				melee.InitMyData();
				Assert.Equal(new object[] { 7UL, 0UL, "Me", "127.0.0.1:" + server.Port, 0u }, new object[] { melee.id, melee.value, melee.name, melee.serverName, melee.kill });
				XChickenDinnerRankList dinner = new XChickenDinnerRankList();
				XBaseRankInfo own = dinner.CreateNewInfo();
				Assert.Same(own, dinner.myRankInfo);
				Assert.Equal(new object[] { 7UL, "Me", XRankDocument.INVALID_RANK }, new object[] { own.id, own.name, own.rank });
				XGuildRankInfo guild = new XGuildRankInfo();
				guild.ProcessData(new GuildInfo { id = 5UL, level = 8u, prestige = 300u, name = "Oaks", leaderName = "Ann", guildExp = 1200u });
				Assert.Equal(new object[] { 8UL, "[u]Oaks[/u]", "Ann", 300u, 1200u }, new object[] { guild.value, guild.formatname, guild.formatname2, guild.presitge, guild.exp });
				XGuildMemberRankInfo member = new XGuildMemberRankInfo();
				member.ProcessData(new RoleGuildContribute { roleId = 12UL, contribute = 450u, RoleName = "Bob" });
				Assert.Equal(new object[] { 12UL, 450UL, "Bob" }, new object[] { member.id, member.value, member.formatname });
			}
		}

		[Fact]
		public void PowerBoardShowsTheRowsAndAnUnrankedPlayerWithItsOwnPower()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			XSingleton<XAttributeMgr>.singleton.XPlayerData.SetAttr(XAttributeDefine.XAttr_POWER_POINT_Basic, 12345.6);
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankList = new RankList() };
			res.RankList.RankData.Add(Row(11UL, "Ann", 0u, 900u));
			XPPTRankList board = new XPPTRankList();
			XRankDocument.ProcessRankListData(res.RankList, board);
			XRankDocument.ProcessSelfRankData(res, board);
			Assert.Equal(new object[] { "Ann", 900UL }, new object[] { board.rankList.Single().name, board.rankList.Single().value });
			Assert.Equal(new object[] { "Me", 12345UL }, new object[] { board.GetLatestMyRankInfo().name, board.GetLatestMyRankInfo().value });
			res.RoleRankData = Row(7UL, "Me", 4u, 500u);
			XRankDocument.ProcessSelfRankData(res, board);
			Assert.Equal(new object[] { 4u, 500UL }, new object[] { board.GetLatestMyRankInfo().rank, board.GetLatestMyRankInfo().value });
		}
	}
}
