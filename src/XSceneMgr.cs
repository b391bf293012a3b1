using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The scenes of the game (Table/SceneList), by scene id.
	/// </summary>
	internal class XSceneMgr : XSingleton<XSceneMgr>
	{
		private SceneList _sceneList;

		public SceneList.RowData GetSceneData(uint sceneID)
		{
			if (this._sceneList == null)
			{
				this._sceneList = XTableAsyncLoader.Load("Table/SceneList", new SceneList());
			}
			return this._sceneList.GetBySceneID(sceneID);
		}

		public bool SceneCanNavi(uint sceneID)
		{
			SceneList.RowData row = this.GetSceneData(sceneID);
			return row != null && row.CanNavi;
		}

		// A scene's type is known for the scene the player is in, from entering it.
		public SceneType GetSceneType(uint sceneID)
		{
			return sceneID == XSingleton<XScene>.singleton.SceneID ? XSingleton<XScene>.singleton.SceneType : default(SceneType);
		}

		public SceneList.RowData GetSceneData(int sceneID)
		{
			return this.GetSceneData((uint)sceneID);
		}

		// Whether the scene the player is in is one where roles fight each other.
		public bool IsPVPScene()
		{
			return XSingleton<XScene>.singleton.IsPVPScene;
		}

		// Whether the scene the player is in is a battle against the game's monsters.
		public bool IsPVEScene()
		{
			SceneList.RowData row = this.GetSceneData(XSingleton<XScene>.singleton.SceneID);
			return row != null && row.IsPVE;
		}
	}
}
