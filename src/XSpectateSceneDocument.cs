using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSpectateSceneDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpectateSceneDocument");

		public override uint ID
		{
			get
			{
				return XSpectateSceneDocument.uuID;
			}
		}

		// The scene time last told by the server.
		public int SceneTime { get; private set; }

		// The live record last pushed for the spectated scene.
		public OneLiveRecordInfo TeamMessage { get; private set; }

		public void ResetSceneTime(int time)
		{
			this.SceneTime = time;
		}

		public void DealWithTeamMessage(OneLiveRecordInfo data)
		{
			this.TeamMessage = data;
		}
	}
}
