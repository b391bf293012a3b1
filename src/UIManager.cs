using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The UI's root object, with the camera that draws the UI.
	/// </summary>
	internal class UIManager : XSingleton<UIManager>
	{
		private Transform _uiRoot;

		public Transform UIRoot
		{
			get
			{
				if (this._uiRoot == null)
				{
					this._uiRoot = new GameObject("UIRoot").transform;
					new GameObject("Camera").transform.SetParent(this._uiRoot);
				}
				return this._uiRoot;
			}
		}
	}
}
