using XMainClient.UI.UICommon;
using System;
using System.IO;
using System.Threading;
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
	}
}
