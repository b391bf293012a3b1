using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The behaviour that the engine starts the client with: Awake initialises XGame, each Update ticks it.
	/// </summary>
	public class XGameEntrance : MonoBehaviour
	{
		private void Awake()
		{
			XUpdater.XUpdater.XGameRoot = base.gameObject;
			base.gameObject.AddComponent<XImageDownLoadMgr>();
			XSingleton<XGame>.singleton.Init();
		}

		private void Update()
		{
			XSingleton<XGame>.singleton.Update(Time.deltaTime);
		}
	}
}
