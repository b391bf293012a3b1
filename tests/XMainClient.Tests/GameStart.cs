using XMainClient.UI.UICommon;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UILib;
using UnityEngine;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XMainClient.Tests
{
	/// <summary>Starts the client as the engine does and runs its frames.</summary>
	internal static class GameStart
	{
		public const float FrameTime = 0.1f;

		public static GameObject Start()
		{
			Environment.SetEnvironmentVariable(XClientNetwork.ServerSetting, null);
			return GameStart.StartGameObject();
		}

		// Starts a game server stand-in on a free loopback port and the client connected to it.
		public static GameServer.GameServer StartOnline()
		{
			GameServer.GameServer server = new GameServer.GameServer(0);
			Environment.SetEnvironmentVariable(XClientNetwork.ServerSetting, "127.0.0.1:" + server.Port);
			GameStart.StartGameObject();
			Assert.True(server.WaitForClient(5000));
			return server;
		}

		private static GameObject _root;

		// One client at a time: the one a test started before is stopped first.
		private static GameObject StartGameObject()
		{
			if (GameStart._root != null)
			{
				UnityEngine.Object.Destroy(GameStart._root);
			}
			// The timers of the client stopped go with it, and the dialogs it hid at once (its show
			// of draws) come back.
			XSingleton<XTimerMgr>.singleton.KillAllTimers();
			XSingleton<UIManager>.singleton.RestoreAllUIWithOutCall();
			GameStart._root = new GameObject("XGame");
			GameStart._root.AddComponent<XGameEntrance>();
			return GameStart._root;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				EngineLoop.Step(FrameTime);
			}
		}

		// Runs frames, with real time between them for the network, until the condition holds.
		public static bool FramesUntil(Func<bool> condition)
		{
			for (int i = 0; i < 200 && !condition(); i++)
			{
				Thread.Sleep(10);
				EngineLoop.Step(0.01f);
			}
			return condition();
		}

		public static string TipText
		{
			get
			{
				XSystemTipView tip = DlgBase<XSystemTipView, XSystemTipBehaviour>.singleton;
				return tip.IsVisible() ? tip.uiBehaviour.m_Text.GetText() : null;
			}
		}

		public static void HideTip()
		{
			DlgBase<XSystemTipView, XSystemTipBehaviour>.singleton.SetVisible(false, true);
		}

		public static byte[] Bytes<T>(T message)
		{
			MemoryStream ms = new MemoryStream();
			ProtoBuf.Serializer.Serialize(ms, message);
			return ms.ToArray();
		}

		public static T Message<T>(byte[] data)
		{
			return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(data));
		}

		public static T Doc<T>(uint id) where T : XDocComponent
		{
			return XDocuments.GetSpecificDocument<T>(id);
		}

		public static ModalDlg Modal
		{
			get { return DlgBase<ModalDlg, ModalDlgBehaviour>.singleton; }
		}

		public static void Send(Rpc rpc)
		{
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// Queues the reply, sends the request and runs frames until the condition holds.
		public static void Call<TRes>(GameServer.GameServer server, Rpc rpc, TRes res, Func<bool> done)
		{
			server.QueueReply(rpc.GetRpcType(), GameStart.Bytes(res));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			Assert.True(GameStart.FramesUntil(done));
		}

		// Queues the reply, sends the request and returns what the server received.
		public static T Exchange<T>(GameServer.GameServer server, uint type, object reply, Rpc rpc)
		{
			GameStart.HideTip();
			server.QueueReply(type, GameStart.Bytes(reply));
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			GameServer.ReceivedFrame frame = server.WaitFor(type, 5000);
			Assert.NotNull(frame);
			return GameStart.Message<T>(frame.Data);
		}

		// The last frame of the type the server received, once one has come.
		public static T Sent<T>(GameServer.GameServer server, uint type)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.Any(f => f.Type == type)));
			return GameStart.Message<T>(server.Received.Last(f => f.Type == type).Data);
		}

		public static int Count(GameServer.GameServer server, uint type)
		{
			return server.Received.FindAll(f => f.Type == type).Count;
		}

		// The server pushes the notification; frames run until the condition holds.
		public static void Push<T>(GameServer.GameServer server, Protocol ptc, T data, Func<bool> done)
		{
			Assert.True(server.Push(ptc.GetProtoType(), GameStart.Bytes(data)));
			Assert.True(GameStart.FramesUntil(done));
		}

		// The server pushes an outlook change that puts the player in the state; frames run until the condition holds.
		public static void PushOutlookState(GameServer.GameServer server, TALNEVEX.OutLookStateType type, Func<bool> done)
		{
			TALNEVEX.OutLook outlook = new TALNEVEX.OutLook { state = new TALNEVEX.OutLookState { type = type } };
			TALNEVEX.OutLookChangeNtf ntf = new TALNEVEX.OutLookChangeNtf { roleid = XSingleton<XEntityMgr>.singleton.Player.ID, outlook = outlook };
			GameStart.Push(server, new PtcG2C_OutLookChangeNtf(), ntf, done);
		}

		// Runs a notification through its protocol class as the network would after decoding it.
		public static void Notify<T>(Protocol ptc, T data)
		{
			ptc.DeSerialize(new MemoryStream(GameStart.Bytes(data)));
			ptc.Process();
		}

		// Waits for the tip, checks it holds the text and hides it.
		public static void Tip(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Contains(text, GameStart.TipText);
			GameStart.HideTip();
		}

		// Waits for the tip, checks it is the text and hides it.
		public static void TipIs(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Equal(text, GameStart.TipText);
			GameStart.HideTip();
		}

		// Waits for the tip and checks it is the text; the tip stays up.
		public static void TipStaysUp(string text)
		{
			Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
			Assert.Equal(text, GameStart.TipText);
		}

		public static TALNEVEX.Item Item(ulong uid, int itemID, int count)
		{
			return new TALNEVEX.Item { uid = uid, itemID = (uint)itemID, itemCount = (uint)count };
		}

		public const ulong RoleID = 1001UL;

		// A role of the level and profession, carrying the items given.
		public static TALNEVEX.RoleAllInfo Role(uint level, uint profession, params TALNEVEX.Item[] bag)
		{
			TALNEVEX.RoleAllInfo role = new TALNEVEX.RoleAllInfo { Brief = new TALNEVEX.RoleBrief { roleid = GameStart.RoleID, level = level, profession = profession }, Bag = new TALNEVEX.BagContent() };
			role.Bag.Items.AddRange(bag);
			return role;
		}

		// The server pushes the role the player logs in with; frames run until the client has made its player.
		public static void Login(GameServer.GameServer server, TALNEVEX.RoleAllInfo role)
		{
			XPlayer before = XSingleton<XEntityMgr>.singleton.Player;
			GameStart.Push(server, new PtcG2C_SelectRoleNtf(), new TALNEVEX.SelectRoleNtf { roleData = role }, () => XSingleton<XEntityMgr>.singleton.Player != before);
		}

		public static void Login(GameServer.GameServer server, uint level, uint profession, params TALNEVEX.Item[] bag)
		{
			GameStart.Login(server, GameStart.Role(level, profession, bag));
		}

		// The server pushes the items that come into the bag; frames run until the bag holds them.
		public static void AddItems(GameServer.GameServer server, params TALNEVEX.Item[] items)
		{
			TALNEVEX.ItemChangedNtf change = new TALNEVEX.ItemChangedNtf();
			change.AddItems.AddRange(items);
			GameStart.Push(server, new PtcG2C_ItemChangedNtf(), change, () => items.All(item => XBagDocument.BagDoc.GetItemByUID(item.uid) != null));
		}

		// The server pushes the changed items; frames run until the condition holds.
		public static void ChangeItems(GameServer.GameServer server, Func<bool> done, params TALNEVEX.Item[] items)
		{
			TALNEVEX.ItemChangedNtf change = new TALNEVEX.ItemChangedNtf();
			change.ChangeItems.AddRange(items);
			GameStart.Push(server, new PtcG2C_ItemChangedNtf(), change, done);
		}

		// Presses the index-th equipment of the item system's equipment list.
		public static void PressEquip(int index)
		{
			GameStart.Click(GameStart.Row(ItemSystemDlg.singleton._equipHandler.PanelObject.transform.Find("WrapContent"), index), "ItemTpl/Icon");
		}

		// The request of the type the server received as the index-th, once it has come.
		public static GameServer.ReceivedFrame Request(GameServer.GameServer server, uint type, int index = 0)
		{
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count > index));
			return server.Received.FindAll(f => f.Type == type)[index];
		}

		// The server answers the request: first the change of the items it changed, then the reply.
		public static void ReplyWithChange(GameServer.GameServer server, GameServer.ReceivedFrame request, object reply, params TALNEVEX.Item[] changed)
		{
			TALNEVEX.ItemChangedNtf change = new TALNEVEX.ItemChangedNtf();
			change.ChangeItems.AddRange(changed);
			Assert.True(server.Push(new PtcG2C_ItemChangedNtf().GetProtoType(), GameStart.Bytes(change)));
			Assert.True(server.ReplyTo(request, GameStart.Bytes(reply)));
		}

		// The server takes the player into the scene; frames run until the client has entered it.
		public static void EnterScene(GameServer.GameServer server, uint sceneID, TALNEVEX.SceneType type)
		{
			XStage before = XSingleton<XGame>.singleton.CurrentStage;
			GameStart.Push(server, new PtcG2C_EnterSceneNtf(), new TALNEVEX.EnterSceneNtf { sceneID = sceneID, sceneType = type }, () => XSingleton<XGame>.singleton.CurrentStage != before);
		}

		// The player logs in at the level and profession with the items given and enters the hall.
		public static void Hall(GameServer.GameServer server, uint level, uint profession, params TALNEVEX.Item[] bag)
		{
			GameStart.Login(server, level, profession, bag);
			GameStart.EnterScene(server, 1u, TALNEVEX.SceneType.SCENE_HALL);
		}

		// The server changes the player's level; frames run until the client has it.
		public static void LevelChange(GameServer.GameServer server, uint level)
		{
			GameStart.Push(server, new PtcG2C_LevelChangeNtf(), new TALNEVEX.LevelChangeNtf { level = level }, () => XSingleton<XAttributeMgr>.singleton.XPlayerData.Level == level);
		}

		// The label's text, its component found by class name.
		public static string Label(Transform t, string path)
		{
			return (t.Find(path).GetComponent("XUILabel") as IXUILabel).GetText();
		}

		// The label's text, its component found by interface (made on a prefab object if missing).
		public static string Text(Transform t, string path)
		{
			return t.Find(path).GetComponent<IXUILabel>().GetText();
		}

		public static string Sprite(Transform t, string path)
		{
			return (t.Find(path).GetComponent("XUISprite") as IXUISprite).spriteName;
		}

		public static bool Shown(Transform t, string path)
		{
			return t.Find(path).gameObject.activeInHierarchy;
		}

		// Row i of a list, once the list shows it.
		public static Transform Row(Transform list, int index)
		{
			Assert.True(GameStart.FramesUntil(() => list.childCount > index && list.GetChild(index).gameObject.activeSelf));
			return list.GetChild(index);
		}

		public static void Click(Transform t, string path)
		{
			t.Find(path).gameObject.SendMessage("OnClick");
		}
	}
}
