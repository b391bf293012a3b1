using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The scenes' configuration by scene id.
	/// </summary>
	internal class XSceneMgr : XSingleton<XSceneMgr>
	{
		private readonly SceneList _sceneList = new SceneList();

		public XSceneMgr()
		{
			XTableAsyncLoader loader = new XTableAsyncLoader();
			loader.AddTask("Table/SceneList", this._sceneList, false);
			loader.Execute(null);
		}

		public SceneList.RowData GetSceneData(uint sceneID)
		{
			foreach (SceneList.RowData row in this._sceneList.Table)
			{
				if (row.id == sceneID)
				{
					return row;
				}
			}
			return null;
		}

		public bool SceneCanNavi(uint sceneID)
		{
			SceneList.RowData row = this.GetSceneData(sceneID);
			return row != null && row.CanNavi;
		}
	}
}
