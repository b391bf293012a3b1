/*
 * Sets up and drives the client's game singleton. Init runs any public static Execute of each
 * document type, and OnTableLoaded only on the first Init. It then makes the player's attribute
 * data, the player entity and the documents, and registers the protocols. Last, it connects to the
 * server that an environment variable names, or closes the network when the variable is unset.
 * Update ticks the timers, network, documents, entities and UI, in that order. Entering a scene
 * sets the scene and the stage before the documents hear of it.
 */
using System;
using System.Reflection;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGame : XSingleton<XGame>
	{
		public bool Initialized { get; private set; }

		public XDocuments Doc { get; private set; }

		public void Init()
		{
			// Each document loads its tables through its own Execute before the documents are created.
			foreach (uint uuID in XSingleton<XComponentMgr>.singleton.DocumentIDs)
			{
				MethodInfo execute = XSingleton<XComponentMgr>.singleton.GetComponentType(uuID).GetMethod("Execute", BindingFlags.Static | BindingFlags.Public);
				if (execute != null)
				{
					// The one parameter Execute takes is given null.
					execute.Invoke(null, new object[] { null });
				}
				// Then it builds its caches from them (OnTableLoaded), once: a restart keeps them.
				MethodInfo onTableLoaded = XSingleton<XComponentMgr>.singleton.GetComponentType(uuID).GetMethod("OnTableLoaded", BindingFlags.Static | BindingFlags.Public);
				if (onTableLoaded != null && !this.Initialized)
				{
					onTableLoaded.Invoke(null, null);
				}
			}
			// On a later Init, CreatePlayer clears every entity and the new player replaces the
			// old one.
			XSingleton<XAttributeMgr>.singleton.XPlayerData = new XPlayerAttributes();
			XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet = new TALNEVEX.FollowerRoleData();
			XSingleton<XEntityMgr>.singleton.CreatePlayer(XSingleton<XAttributeMgr>.singleton.XPlayerData);
			// The documents are made only after the player entity exists.
			this.Doc = new XDocuments();
			PtcRegister.RegistProtocol();
			string server = Environment.GetEnvironmentVariable(XClientNetwork.ServerSetting);
			if (string.IsNullOrEmpty(server))
			{
				XSingleton<XDebug>.singleton.AddWarningLog(XClientNetwork.ServerSetting, " is not set: the client stays offline");
				XSingleton<XClientNetwork>.singleton.Close();
			}
			else
			{
				XSingleton<XClientNetwork>.singleton.Connect(server);
			}
			this.Initialized = true;
			XSingleton<XDebug>.singleton.AddGreenLog("XGame initialised");
		}

		public void Update(float fDeltaT)
		{
			XSingleton<XTimerMgr>.singleton.Update(fDeltaT);
			XSingleton<XClientNetwork>.singleton.Update(fDeltaT);
			this.Doc.PostUpdate(fDeltaT);
			XSingleton<XEntityMgr>.singleton.PostUpdate(fDeltaT);
			XSingleton<XGameUI>.singleton.Update();
		}

		public void OnEnterScene(uint sceneID, TALNEVEX.SceneType sceneType)
		{
			XSingleton<XScene>.singleton.SetScene(sceneID, sceneType);
			// Only SCENE_HALL and SCENE_GUILD_HALL give a Hall stage; any other scene type gets
			// World.
			this.CurrentStage = new XStage(sceneType == TALNEVEX.SceneType.SCENE_HALL || sceneType == TALNEVEX.SceneType.SCENE_GUILD_HALL ? EXStage.Hall : EXStage.World);
			// The documents are told last, so they see the new scene and stage.
			this.Doc.OnEnterSceneFinally();
		}

		public void OnLeaveScene()
		{
			this.Doc.OnLeaveScene();
		}

		public void OnReconnected(XReconnectedEventArgs arg)
		{
			this.Doc.OnReconnected(arg);
		}

		// The number of roles (professions) a player can choose from.
		public static int RoleCount
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetInt("RoleCount");
			}
		}

		// Null until the first scene is entered.
		public XStage CurrentStage { get; private set; } = new XStage(EXStage.Null);

		// Whether the server drives the fights of the current scene (its SceneList row).
		public bool SyncMode
		{
			get
			{
				SceneList.RowData row = XSingleton<XSceneMgr>.singleton.GetSceneData(XSingleton<XScene>.singleton.SceneID);
				// A scene without a SceneList row counts as not synced.
				return row != null && row.SyncMode;
			}
		}
	}
}
