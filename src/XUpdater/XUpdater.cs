using PlatformSDK;
using UnityEngine;
using XUtliPoolLib;

namespace XUpdater
{
	internal class XUpdater : XSingleton<XUpdater>
	{
		public XPlatform XPlatform { get; } = new XPlatform();

		// The object the engine started the game with; the start puts the image download manager on it.
		public static GameObject XGameRoot;

		// Whether the game runs in the engine's editor.
		public bool EditorMode
		{
			get
			{
				return Application.isEditor;
			}
		}
	}
}
