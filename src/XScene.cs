using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XScene : XSingleton<XScene>
	{
		public uint SceneID { get; private set; }
		public SceneType SceneType { get; private set; }

		public void SetScene(uint sceneID, SceneType sceneType)
		{
			this.SceneID = sceneID;
			this.SceneType = sceneType;
		}

		public XGameCamera GameCamera { get; } = new XGameCamera();

		// Set while the player watches a battle instead of playing in it.
		public bool bSpectator;

		public bool IsPVPScene
		{
			get
			{
				SceneList.RowData row = XSingleton<XSceneMgr>.singleton.GetSceneData(this.SceneID);
				return row != null && row.IsPVP;
			}
		}

		public SceneMonsterPetType SceneMonsterPetType
		{
			get
			{
				SceneList.RowData row = XSingleton<XSceneMgr>.singleton.GetSceneData(this.SceneID);
				return row == null ? SceneMonsterPetType.ClientModeNoSkill : (SceneMonsterPetType)row.MonsterPetType;
			}
		}

		// The server says the scene is ready to play.
		public bool SceneStarted { get; set; }

		// Asks the server to take the player out of this scene.
		public void ReqLeaveScene()
		{
			XSingleton<XClientNetwork>.singleton.Send(new PtcC2G_LeaveSceneReq());
		}
	}
}
