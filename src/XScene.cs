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

		public XCamera GameCamera { get; private set; } = new XCamera();
	}
}
