/*
 * Tests how rank-query replies and related notices fill the client's rank boards, and how single
 * records fill rank entries. The Row and Ranks helpers build a reply. Row copies one score into
 * every field a board may read its value from, and Ranks wraps the rows with the player's own
 * entry. Query sends that reply through GameStart.Call, which runs frames until the given
 * condition holds. Tests that query or push notices first log in through StartAs, because the
 * own-entry checks read the logged-in role. The other tests feed records straight into entry
 * objects and check the fields and texts those objects derive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	/// <summary>
	/// The class has no fields. Each test starts the client itself, through StartAs or through
	/// GameStart.Start.
	/// </summary>
	public class RankListTests
	{
		/// <summary>
		/// Every board type can take the same row, because each of them finds the one score in the
		/// field it reads.
		/// </summary>
		private static RankData Row(ulong id, string name, uint rank, uint score)
		{
			RankData data = new RankData { RoleId = id, RoleName = name, Rank = rank, RoleLevel = score, powerpoint = score };
			data.itemscore = score;
			data.itempsychiclevel = score;
			data.pkpoint = score;
			data.damage = score;
			data.flowercount = score;
			// With time at uint.MaxValue, guild boss entries show a "Damage" text and not a kill
			// time, as the first test checks.
			data.time = uint.MaxValue;
			data.duelpvp = new DuelPvpRankData { point = score };
			data.NigMoLine = new NigMoLineData { PassTime = score };
			data.skycity = new SkyCityRankData { roleid = id, rolename = name, floor = score };
			return data;
		}

		// The reply to a rank query of the type: the board's rows and the player's own entry.
		private static ClientQueryRankListRes Ranks(RankeType type, RankData mine, params RankData[] rows)
		{
			// mine may be null; the tests for an unranked player pass null here.
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankType = (uint)type, RankList = new RankList(), RoleRankData = mine };
			// Rows keep the order they are given in; their Rank fields are what the board sorts
			// by, if it sorts at all.
			res.RankList.RankData.AddRange(rows);
			return res;
		}

		// The server answers a rank query of the type, asked by the screen of its mode (stamp 1) or
		// by the leaderboard (stamp 0); frames run until the condition holds.
		private static void Query(GameServer.GameServer server, RankeType type, uint stamp, ClientQueryRankListRes res, Func<bool> done)
		{
			RpcC2M_ClientQueryRankListNtf rpc = new RpcC2M_ClientQueryRankListNtf();
			rpc.oArg.RankType = (uint)type;
			// The stamp chooses which document takes the reply: DuelPvpRank with 0 reaches
			// XRankDocument's board, and with 1 it reaches XDuelPVPDocument's.
			rpc.oArg.TimeStamp = stamp;
			GameStart.Call(server, rpc, res, done);
		}

		// The client started against the stand-in, logged in as the role given.
		private static GameServer.GameServer StartAs(ulong id, string name, uint level)
		{
			GameServer.GameServer server = GameStart.StartOnline();
			RoleAllInfo role = GameStart.Role(level, 1u);
			// The id, name and level are set before Login, so an own entry built without a reply
			// row reads "Me", 7 and 42.
			role.Brief.roleid = id;
			role.Brief.name = name;
			GameStart.Login(server, role);
			return server;
		}

		/// <summary>
		/// Twelve boards, and then one failed reply that must leave the level board unchanged.
		/// </summary>
		[Fact]
		public void EachRankReplyFillsItsBoardWithTheOwnEntryAndAFailedOneKeepsItWithItsTip()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			// Each lambda fetches its board only when the loop runs it, after login.
			XFlowerRankDocument flower = GameStart.Doc<XFlowerRankDocument>(XFlowerRankDocument.uuID);
			XQualifyingDocument qualifying = GameStart.Doc<XQualifyingDocument>(XQualifyingDocument.uuID);
			XRandomBossDocument randomBoss = GameStart.Doc<XRandomBossDocument>(XRandomBossDocument.uuID);
			// Each rank type, how it is asked, and the board of the document its reply reaches.
			List<Tuple<RankeType, uint, Func<XBaseRankList>>> boards = new List<Tuple<RankeType, uint, Func<XBaseRankList>>>
			{
				Tuple.Create(RankeType.LevelRank, 0u, (Func<XBaseRankList>)(() => XRankDocument.Doc.GetRankList(RankeType.LevelRank))),
				Tuple.Create(RankeType.PowerPointRank, 0u, (Func<XBaseRankList>)(() => XRankDocument.Doc.GetRankList(RankeType.PowerPointRank))),
				Tuple.Create(RankeType.ItemScoreRank, 0u, (Func<XBaseRankList>)(() => XRankDocument.Doc.GetRankList(RankeType.ItemScoreRank))),
				Tuple.Create(RankeType.DuelPvpRank, 0u, (Func<XBaseRankList>)(() => XRankDocument.Doc.GetRankList(RankeType.DuelPvpRank))),
				Tuple.Create(RankeType.FlowerRank, 0u, (Func<XBaseRankList>)(() => flower.GetRankList(RankeType.FlowerRank))),
				Tuple.Create(RankeType.FlowerActivityRank, 0u, (Func<XBaseRankList>)(() => flower.GetRankList(RankeType.FlowerActivityRank))),
				Tuple.Create(RankeType.DuelPvpRank, 1u, (Func<XBaseRankList>)(() => GameStart.Doc<XDuelPVPDocument>(XDuelPVPDocument.uuID).RankList)),
				Tuple.Create(RankeType.PkRank, 1u, (Func<XBaseRankList>)(() => qualifying.RankList)),
				Tuple.Create(RankeType.LastWeek_PkRank, 0u, (Func<XBaseRankList>)(() => qualifying.LastSeasonRankList)),
				Tuple.Create(RankeType.NightMoreRank, 1u, (Func<XBaseRankList>)(() => XNightmareYardDocument.Doc.RankList)),
				Tuple.Create(RankeType.GuildBossRoleRank, 0u, (Func<XBaseRankList>)(() => GameStart.Doc<XGuildDragonDocument>(XGuildDragonDocument.uuID).GuildBossRoleRankList)),
				Tuple.Create(RankeType.RandomGuildBossRoleRank1, 1u, (Func<XBaseRankList>)(() => randomBoss.GetRankList(RankeType.RandomGuildBossRoleRank1)))
			};
			foreach (Tuple<RankeType, uint, Func<XBaseRankList>> board in boards)
			{
				// The board is fetched before the query and read after it. The test passes only if
				// the reply refills this same object rather than replacing it.
				XBaseRankList list = board.Item3();
				// Ann is ranked 0 and Bob 1, and the own row is ranked 4. The wait ends once both
				// rows are on the board.
				Query(server, board.Item1, board.Item2, Ranks(board.Item1, Row(7UL, "Me", 4u, 500u), Row(11UL, "Ann", 0u, 900u), Row(12UL, "Bob", 1u, 800u)), () => list.rankList.Count == 2);
				Assert.Equal(new object[] { "Ann", 11UL, "Bob", 12UL }, list.rankList.SelectMany(e => new object[] { e.name, e.id }));
				// The own entry comes from RoleRankData, not from the rows, so it shows rank 4
				// even though it is not among them.
				Assert.Equal(new object[] { "Me", 4u }, new object[] { list.GetLatestMyRankInfo().name, list.GetLatestMyRankInfo().rank });
			}
			// A level entry takes its value from RoleLevel, which is 900 for Ann.
			Assert.Equal(900UL, XRankDocument.Doc.GetRankList(RankeType.LevelRank).rankList[0].value);
			Assert.Equal(new[] { "900", "800" }, flower.GetRankList(RankeType.FlowerRank).rankList.Select(e => e.GetValue()));
			Assert.Equal("Damage 900", GameStart.Doc<XGuildDragonDocument>(XGuildDragonDocument.uuID).GuildBossRoleRankList.rankList[0].GetValue());
			// Entries of the random guild boss board are XWorldBossGuildRoleRankInfo, and they
			// keep the damage as a float.
			Assert.Equal(900f, ((XWorldBossGuildRoleRankInfo)randomBoss.GetRankList(RankeType.RandomGuildBossRoleRank1).rankList[0]).damage);

			// The tip is cleared first, so that the wait below ends only on the tip from the
			// failed reply.
			GameStart.HideTip();
			Query(server, RankeType.LevelRank, 0u, new ClientQueryRankListRes { ErrorCode = ErrorCode.ERR_FAILED, RankType = (uint)RankeType.LevelRank }, () => GameStart.TipText != null);
			Assert.Equal("Operation failed", GameStart.TipText);
			// The failed reply has no rows, and the earlier Ann and Bob entries stay on the board.
			Assert.Equal(new[] { "Ann", "Bob" }, XRankDocument.Doc.GetRankList(RankeType.LevelRank).rankList.Select(e => e.name));
		}

		[Fact]
		public void PetPowerBoardShowsEachEntrysPower()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			XBaseRankList board = XRankDocument.Doc.GetRankList(RankeType.PetPowerPointRank);
			// A null own entry is allowed. Only the board rows are checked here.
			Query(server, RankeType.PetPowerPointRank, 0u, Ranks(RankeType.PetPowerPointRank, null, Row(11UL, "Ann", 0u, 700u), Row(12UL, "Bob", 1u, 650u)), () => board.rankList.Count == 2);
			Assert.Equal(new[] { "700", "650" }, board.rankList.Select(e => e.GetValue()));
		}

		[Fact]
		public void FlowerActivityBoardShowsEachEntrysFlowers()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			// The flower activity board reads flowercount: 70 and 60 here.
			XBaseRankList board = GameStart.Doc<XFlowerRankDocument>(XFlowerRankDocument.uuID).GetRankList(RankeType.FlowerActivityRank);
			Query(server, RankeType.FlowerActivityRank, 0u, Ranks(RankeType.FlowerActivityRank, null, Row(11UL, "Ann", 0u, 70u), Row(12UL, "Bob", 1u, 60u)), () => board.rankList.Count == 2);
			Assert.Equal(new[] { "70", "60" }, board.rankList.Select(e => e.GetValue()));
		}

		[Fact]
		public void GuildArenaRoleDataFillsTheRankRowsOfTheBattleScreen()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			BattleMain battle = DlgBase<BattleMain, BattleMainBehaviour>.singleton;
			try
			{
				// The dialog has to be visible for its GVGRank rows to be loaded and filled.
				battle.SetVisible(true, true);
				GmfRoleDatas data = new GmfRoleDatas();
				// ppt and pkpoint differ so the check can tell which one the Fight column shows.
				// It shows pkpoint (30, not 5000).
				data.roles.Add(new GmfRole { rolename = "Ann", ppt = 5000u, pkpoint = 30u });
				data.roles.Add(new GmfRole { rolename = "Bob", ppt = 4000u, pkpoint = 20u });
				Transform members = battle.uiBehaviour.transform.Find("GVGRank/Members");
				GameStart.Push(server, new PtcG2C_GmfBaseDataNtf(), data, () => RankListTests.Rows(members).Count() == 2);
				Assert.Equal(new[] { "1 Ann 30", "2 Bob 20" }, RankListTests.Rows(members));
				data.roles.RemoveAt(0);
				// After Ann is removed, Bob moves up to rank 1 and the leftover row is hidden,
				// which Rows skips.
				GameStart.Push(server, new PtcG2C_GmfBaseDataNtf(), data, () => RankListTests.Rows(members).Count() == 1);
				Assert.Equal("1 Bob 20", RankListTests.Rows(members).Single());
			}
			finally
			{
				// UnLoad runs even when an assertion fails, so the dialog does not stay loaded for
				// later tests.
				battle.UnLoad();
			}
		}

		private static IEnumerable<string> Rows(Transform members)
		{
			for (int i = 0; i < members.childCount; i++)
			{
				Transform row = members.GetChild(i);
				// Hidden rows left over from a longer list are skipped, so the count matches the
				// roles last pushed.
				if (row.gameObject.activeSelf)
				{
					// Each row becomes "rank name fight", for example "1 Ann 30".
					yield return string.Join(" ", new[] { "Rank", "Name", "Fight" }.Select(w => row.Find(w).GetComponent<IXUILabel>().GetText()));
				}
			}
		}

		[Fact]
		public void UnrankedPlayerGetsAnInvalidRankShownWithOwnNameAndValue()
		{
			using GameServer.GameServer server = StartAs(7UL, "Me", 42u);
			XDuelPVPDocument duelDoc = GameStart.Doc<XDuelPVPDocument>(XDuelPVPDocument.uuID);
			foreach (RankeType type in new[] { RankeType.LevelRank, RankeType.PowerPointRank, RankeType.FashionPowerPointRank })
			{
				// No own entry is sent, so each board must build one itself.
				Query(server, type, 0u, Ranks(type, null, Row(11UL, "Ann", 0u, 900u)), () => XRankDocument.Doc.GetRankList(type).rankList.Count == 1);
			}
			Query(server, RankeType.DuelPvpRank, 1u, Ranks(RankeType.DuelPvpRank, null, Row(11UL, "Ann", 0u, 900u)), () => duelDoc.RankList.rankList.Count == 1);
			XBaseRankList level = XRankDocument.Doc.GetRankList(RankeType.LevelRank);
			XBaseRankList power = XRankDocument.Doc.GetRankList(RankeType.PowerPointRank);
			XBaseRankList fashion = XRankDocument.Doc.GetRankList(RankeType.FashionPowerPointRank);
			// Without RoleRankData, every board marks the player as unranked with
			// XRankDocument.INVALID_RANK.
			Assert.All(new[] { level, power, fashion, duelDoc.RankList }, board => Assert.Equal(XRankDocument.INVALID_RANK, board.myRankInfo.rank));
			// The level is the one the player logged in with; no notice of this build gives a power.
			Assert.Equal(new object[] { "Me", 42UL, "Me", 0UL, "Me", 0UL }, new[] { level, power, fashion }.SelectMany(b => new object[] { b.GetLatestMyRankInfo().name, b.GetLatestMyRankInfo().value }));
			// The duel board fills no name into its own entry.
			Assert.Null(duelDoc.RankList.GetLatestMyRankInfo().name);
			// A reply without a list leaves the board as it was.
			Query(server, RankeType.LevelRank, 0u, new ClientQueryRankListRes { RankType = (uint)RankeType.LevelRank, RoleRankData = Row(7UL, "Me", 4u, 500u) }, () => level.myRankInfo.rank == 4u);
			// The own entry takes rank 4, while the one board row, Ann, stays.
			Assert.Equal("Ann", level.rankList.Single().name);
		}

		[Fact]
		public void ValueTextsShowDamageOrKillTimeAndPassTime()
		{
			// Start without a server, because the entries here are built directly from records.
			GameStart.Start();
			XGuildDragonGuildRankInfo guild = new XGuildDragonGuildRankInfo();
			guild.ProcessData(new RankData { RoleName = "Ann", damage = 1234.9f, time = uint.MaxValue });
			// The damage of 1234.9 is truncated to 1234 for the value, and the text groups
			// thousands with a comma.
			Assert.Equal(new object[] { 1234UL, "Damage 1,234" }, new object[] { guild.value, guild.GetValue() });
			XGuildDragonGuildRoleRankInfo role = new XGuildDragonGuildRoleRankInfo();
			role.ProcessData(new RankData { RoleName = "Ann", damage = 10f, time = 125u });
			// A kill time of 125 seconds reads as 2 minutes 5 seconds.
			Assert.Equal("Killed in 2m 5s", role.GetValue());
			XNightmareRankInfo nightmare = new XNightmareRankInfo();
			nightmare.ProcessData(new RankData { RoleName = "Ann", NigMoLine = new NigMoLineData { PassTime = 3725u } });
			// 3725 seconds is 1 hour, 2 minutes and 5 seconds, so the text is "01:02:05".
			Assert.Equal("01:02:05", nightmare.GetValue());
			// A record whose NigMoLine has no pass time, read back from bytes, gives value 1,
			// level count 1 and "00:01". Its powerPoint and online flag are 0 and false.
			nightmare.ProcessData(GameStart.Message<RankData>(GameStart.Bytes(new RankData { RoleName = "Ann", NigMoLine = new NigMoLineData() })));
			Assert.Equal(new object[] { 1UL, 1u, "00:01", 0u, false }, new object[] { nightmare.value, nightmare.levelCount, nightmare.GetValue(), nightmare.powerPoint, nightmare.roleIsOnLine });
		}

		[Fact]
		public void NamesCarryTheTitleOfTheTitleTable()
		{
			GameStart.Start();
			XLevelRankInfo level = new XLevelRankInfo();
			level.ProcessData(new RankData { RoleName = "Ann", titleID = 2u });
			// Title 2 is found in the title table, so its name goes before the underlined player
			// name.
			Assert.Equal("Veteran [u]Ann[/u]", level.formatname);
			level.ProcessData(new RankData { RoleName = "Ann", titleID = 99u });
			// Title 99 is not in the table, so only the underlined name is left.
			Assert.Equal("[u]Ann[/u]", level.formatname);
			XWorldBossDamageRankInfo boss = new XWorldBossDamageRankInfo();
			boss.ProcessData(new RankData { RoleName = "Ann", titleID = 1u });
			// World boss entries add the title but do not underline the name.
			Assert.Equal("Novice Ann", boss.formatname);
			XNightmareRankInfo nightmare = new XNightmareRankInfo();
			RankData data = new RankData { RoleName = "Ann", titleID = 1u };
			data.titleIDs.Add(3u);
			// The titleIDs list wins over titleID: 3 gives "Champion", not the title of 1.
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
			// bare carries no board-specific part, only the id, the name and rank 3.
			RankData bare = new RankData { RoleId = 12UL, RoleName = "Bob", Rank = 3u };
			XDuelPVPRankInfo duel = new XDuelPVPRankInfo();
			XSkyArenaRankInfo sky = new XSkyArenaRankInfo();
			XRiftRankInfo rift = new XRiftRankInfo();
			XQualifyingRankInfo qualifying = new XQualifyingRankInfo();
			XBattlePassRankInfo pass = new XBattlePassRankInfo();
			full.battle_pass = new BattlePassRankData { level = 40u };
			foreach (XBaseRankInfo info in new XBaseRankInfo[] { duel, sky, rift, qualifying, pass })
			{
				// Each entry takes the full record first and then the bare one; only fields that
				// bare overwrites change.
				info.ProcessData(full);
				info.ProcessData(bare);
				// Rank is taken from every record, so the bare record's 3 holds for each entry
				// type.
				Assert.Equal(3u, info.rank);
			}
			// The name updates to Bob, but the duel value 900 stays from Ann's record.
			Assert.Equal(new object[] { "Bob", 900UL }, new object[] { duel.name, duel.value });
			// The sky arena entry keeps all of Ann's data, its id and name included, because they
			// come from the skycity part.
			Assert.Equal(new object[] { "Ann", 11UL, 900u }, new object[] { sky.name, sky.id, sky.floor });
			// The id and name update, while the pass time and floor stay from riftRankData.
			Assert.Equal(new object[] { "Bob", 12UL, "[u]Bob[/u]", 60u, 9u }, new object[] { rift.name, rift.id, rift.formatname, rift.passtime, rift.floor });
			// rankScore drops to 0, but totalNum keeps the join count of 6.
			Assert.Equal(new object[] { "Bob", 0u, 6u }, new object[] { qualifying.name, qualifying.rankScore, qualifying.totalNum });
			Assert.Equal(new object[] { "Bob", 40u }, new object[] { pass.name, pass.level });
		}

		[Fact]
		public void MeleeGuildAndContributionRecordsFillTheirEntries()
		{
			using (GameServer.GameServer server = StartAs(7UL, "Me", 42u))
			{
				XBigMeleeRankInfo melee = new XBigMeleeRankInfo();
				melee.ProcessData(new MayhemRankInfo { roleid = 11UL, point = 70u, name = "Ann", svrname = "S2", pro = 3u, killcount = 4u });
				Assert.Equal(new object[] { 11UL, 70UL, "Ann", "S2", 3u, 4u }, new object[] { melee.id, melee.value, melee.name, melee.serverName, melee.profession, melee.kill });
				// InitMyData rebuilds the entry from the logged-in role. It zeroes the value and
				// kills, and names the server by its address and port.
				melee.InitMyData();
				Assert.Equal(new object[] { 7UL, 0UL, "Me", "127.0.0.1:" + server.Port, 0u }, new object[] { melee.id, melee.value, melee.name, melee.serverName, melee.kill });
				XGuildRankInfo guild = new XGuildRankInfo();
				// A guild entry's value is its level, 8. formatname2 carries the leader's name.
				guild.ProcessData(new GuildInfo { id = 5UL, level = 8u, prestige = 300u, name = "Oaks", leaderName = "Ann", guildExp = 1200u });
				Assert.Equal(new object[] { 8UL, "[u]Oaks[/u]", "Ann", 300u, 1200u }, new object[] { guild.value, guild.formatname, guild.formatname2, guild.presitge, guild.exp });
				XGuildMemberRankInfo member = new XGuildMemberRankInfo();
				// The contribution of 450 becomes the member entry's value.
				member.ProcessData(new RoleGuildContribute { roleId = 12UL, contribute = 450u, RoleName = "Bob" });
				Assert.Equal(new object[] { 12UL, 450UL, "Bob" }, new object[] { member.id, member.value, member.formatname });
			}
		}
	}
}
