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
	public class FashionTests
	{
		private const uint QueryRankList = 39913u;
		private const uint GetAppearance = 40593u;
		private const uint RegionGet = 53171u;
		private const uint RegionSet = 53172u;
		private const uint ShowData = 53173u;
		private const uint ShowHistory = 53174u;
		private const uint ShowJoin = 53175u;
		private const uint ShowLike = 53176u;
		private const uint ShowPkChange = 53177u;

		private static XFashionAllRankDocument RankDoc
		{
			get { return XDocuments.GetSpecificDocument<XFashionAllRankDocument>(XFashionAllRankDocument.uuID); }
		}

		private static XWeekFashionShowDocument ShowDoc
		{
			get { return XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID); }
		}

		private static FashionAllRankView RankView
		{
			get { return DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton; }
		}

		// The client started against the stand-in, as the player with role 5 at the level given;
		// dialogs that an earlier start loaded are unloaded.
		private static GameServer.GameServer Start(uint level)
		{
			RankView.UnLoad();
			DlgBase<FashionAllSelectAreaDlg, FashionAllSelectAreaBehaviour>.singleton.UnLoad();
			DlgBase<WeekFashionShowDlg, WeekFashionShowBehaviour>.singleton.UnLoad();
			DlgBase<WeekFashionVs, WeekFashionVsBehaviour>.singleton.UnLoad();
			GameServer.GameServer server = GameStart.StartOnline();
			XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID = 5UL;
			XSingleton<XAttributeMgr>.singleton.XPlayerData.Level = level;
			GameStart.HideTip();
			// The ranking drops requests within 0.2 s of game time of the last one.
			GameStart.Frames(3);
			return server;
		}

		// Waits for the n-th request of the type and returns what it carried.
		private static T Sent<T>(GameServer.GameServer server, uint type, int n = 1)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.Count(f => f.Type == type) >= n));
			return GameStart.Message<T>(server.Received.Where(f => f.Type == type).ElementAt(n - 1).Data);
		}

		private static int Count(GameServer.GameServer server, uint type)
		{
			return server.Received.Count(f => f.Type == type);
		}

		private static void Click(Transform root, string path)
		{
			root.Find(path).gameObject.SendMessage("OnClick");
		}

		private static string Text(Transform root, string path)
		{
			return (root.Find(path).GetComponent("XUILabel") as IXUILabel).GetText();
		}

		// The shown copies of a pooled template under parent.
		private static List<Transform> Copies(Transform parent, string tpl)
		{
			List<Transform> copies = new List<Transform>();
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				if (child.gameObject.name == tpl + "(Clone)" && child.gameObject.activeSelf)
				{
					copies.Add(child);
				}
			}
			return copies;
		}

		private static List<string> RowNames()
		{
			return Copies(RankView.uiBehaviour.transform.Find("Bg/Right/Rank/Panel/NormalList"), "Tpl").Select(t => Text(t, "main/Name")).ToList();
		}

		private static RankData Row(ulong roleID, string name, uint charm, uint small)
		{
			return new RankData { RoleId = roleID, RoleName = name, charm = charm, likednum = charm / 10u, profession = 1u, regionlargeid = 1u, regionsmallid = small };
		}

		private static byte[] Ranks(RankeType type, uint selfRank, params RankData[] rows)
		{
			ClientQueryRankListRes res = new ClientQueryRankListRes { RankType = (uint)type, RankList = new RankList(), RoleRankData = new RankData { RoleId = 5UL, RoleName = "Me", Rank = selfRank, charm = 700u, regionlargeid = 1u, regionsmallid = 11u } };
			res.RankList.RankData.AddRange(rows);
			return GameStart.Bytes(res);
		}

		[Fact]
		public void OpeningTheRankingRequestsTheListAndTheTabsRequestTheirs()
		{
			using (GameServer.GameServer server = Start(30u))
			{
				server.QueueReply(QueryRankList, Ranks(RankeType.CharmCrossTotalRank, 1u, Row(7UL, "Ann", 900u, 11u), Row(8UL, "Bob", 800u, 12u), Row(5UL, "Me", 700u, 11u)));
				RankView.Show(FashionAllRankMainType.All);
				Assert.Equal((uint)RankeType.CharmCrossTotalRank, Sent<ClientQueryRankListArg>(server, QueryRankList).RankType);
				// The area tab checked at first keeps the rows of the player's own small area.
				Assert.True(GameStart.FramesUntil(() => RowNames().SequenceEqual(new[] { "Ann", "Me" })));
				Assert.Equal("Me", RankView.uiBehaviour.m_MyRankName.GetText());
				Assert.Equal("700", RankView.uiBehaviour.m_MyRankValue.GetText());

				GameStart.Frames(3);
				server.QueueReply(QueryRankList, Ranks(RankeType.CharmTotalRank, 2u, Row(8UL, "Bob", 800u, 12u), Row(5UL, "Me", 700u, 11u)));
				Transform tabs = RankView.uiBehaviour.transform.Find("Bg/Left/padTabs/Grid");
				Click(Copies(tabs, "TabTpl")[1], "Bg");
				Assert.Equal((uint)RankeType.CharmTotalRank, Sent<ClientQueryRankListArg>(server, QueryRankList, 2).RankType);
				Assert.True(GameStart.FramesUntil(() => RowNames().SequenceEqual(new[] { "Bob", "Me" })));
				Assert.False(RankView.uiBehaviour.m_AreaFrame.gameObject.activeSelf);
			}
		}
	}
}
