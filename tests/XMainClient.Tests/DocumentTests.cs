/*
 * Check the document registry and event routing after GameStart, then check that scene entry,
 * reconnects and added items reach the documents. The first test finds every concrete
 * XDocComponent in the client assembly by reflection and requires exactly one registered instance
 * of each, reachable by its static uuID.
 */
using System;
using System.Linq;
using System.Reflection;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DocumentTests
	{
		[Fact]
		public void EveryDocumentInTheBuildExistsOnceFoundByItsId()
		{
			GameStart.Start();
			XDocuments docs = XSingleton<XGame>.singleton.Doc;
			Type[] types = typeof(XDocComponent).Assembly.GetTypes().Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(XDocComponent))).ToArray();
			// A known document must be among the found types, so an empty scan cannot pass the
			// count check.
			Assert.Contains(typeof(XEquipAuthenDoc), types);
			Assert.Equal(types.Length, docs.Documents.Count());
			MethodInfo getSpecific = typeof(XDocuments).GetMethod("GetSpecificDocument");
			foreach (Type type in types)
			{
				// Each document type must declare a static uint field named uuID; GetValue(null)
				// reads it, and the cast fails for any other field type.
				uint uuID = (uint)type.GetField("uuID").GetValue(null);
				XComponent doc = docs.GetXComponent(uuID);
				Assert.IsType(type, doc);
				// GetSpecificDocument is generic and static, so it is closed over the type and
				// invoked with a null target.
				Assert.Same(doc, getSpecific.MakeGenericMethod(type).Invoke(null, new object[] { uuID }));
				Assert.Same(docs, doc.Host);
			}
		}

		[Fact]
		public void AnEventReachesOnlyTheComponentsOfItsFirerThatSubscribedToIt()
		{
			GameStart.Start();
			XEventMgr events = XSingleton<XEventMgr>.singleton;
			// The machine armor document subscribes to item changes in its EventSubscribe.
			Assert.True(events.FireEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_AddItem, Firer = XSingleton<XGame>.singleton.Doc }));
			// The same event fired by the player entity reaches no subscriber, and an invalid
			// event fired by the documents reaches none either.
			Assert.False(events.FireEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_AddItem, Firer = XSingleton<XEntityMgr>.singleton.Player }));
			Assert.False(events.FireEvent(new XEventArgs { ArgsDefine = XEventDefine.XEvent_Invalid, Firer = XSingleton<XGame>.singleton.Doc }));
		}

		// Entering the hall runs the documents' scene entry: the random boss invitations and
		// the dragon spirit (open at level 20) ask the server.
		[Fact]
		public void EnteringTheHallReachesTheDocumentsWithThePlayersLevel()
		{
			const uint GetDragonSoul = 17355u, RandomBossRequest = 28256u;
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.Login(server, 10u, 1u);
				GameStart.EnterScene(server, 1u, TALNEVEX.SceneType.SCENE_HALL);
				Assert.NotNull(server.WaitFor(RandomBossRequest, 5000));
				// At level 10 the dragon soul request is not sent; a 300 ms wait that returns null
				// shows it stayed unsent.
				Assert.Null(server.WaitFor(GetDragonSoul, 300));
				GameStart.LevelChange(server, 30u);
				GameStart.EnterScene(server, 2u, TALNEVEX.SceneType.SCENE_GUILD_HALL);
				// At level 30 it is still not sent while in the guild hall; only entering the hall
				// again sends it.
				Assert.Null(server.WaitFor(GetDragonSoul, 300));
				GameStart.EnterScene(server, 1u, TALNEVEX.SceneType.SCENE_HALL);
				Assert.NotNull(server.WaitFor(GetDragonSoul, 5000));
				Assert.Equal(1u, XSingleton<XScene>.singleton.SceneID);
			}
		}

		[Fact]
		public void AReconnectReachesTheDocumentsWithItsArgs()
		{
			const uint RandomGuildBossReq = 250u;
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				// In a guild boss scene the random boss document asks for the boss's time left on
				// entering and again on each reconnect.
				GameStart.EnterScene(server, 2401u, TALNEVEX.SceneType.SCENE_WORLDBOSS);
				Assert.NotNull(server.WaitFor(RandomGuildBossReq, 5000));
				Assert.True(XSingleton<XClientNetwork>.singleton.Reconnect());
				Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == RandomGuildBossReq).Count == 2));
				// The request sent after the reconnect still names scene 2401.
				Assert.Equal(2401u, GameStart.Message<TALNEVEX.RandomGuildBossArg>(server.Received.FindLast(f => f.Type == RandomGuildBossReq).Data).sceneID);
			}
		}

		[Fact]
		public void BagCountsItemsById()
		{
			using GameServer.GameServer server = GameStart.StartOnline();
			GameStart.AddItems(server, GameStart.Item(1UL, 7, 3), GameStart.Item(2UL, 7, 4), GameStart.Item(3UL, 8, 1));
			XBagDocument bag = XSingleton<XGame>.singleton.Doc.XBagDoc;
			// Items 1 and 2 both have id 7, with counts 3 and 4, so the count for id 7 is 7; an id
			// with no items counts 0.
			Assert.Equal(7UL, XBagDocument.BagDoc.GetItemCount(7));
			Assert.Equal(0UL, XBagDocument.BagDoc.GetItemCount(9));
			Assert.Equal(8, bag.GetItemByUID(3UL).itemID);
		}
	}
}
