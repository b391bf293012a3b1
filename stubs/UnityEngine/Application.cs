// Stand-in for the engine's application: an opened URL would go to the device's browser; here it
// is kept as the last one opened.
namespace UnityEngine
{
	public static class Application
	{
		public static string lastOpenedURL { get; private set; }

		public static void OpenURL(string url)
		{
			Application.lastOpenedURL = url;
		}

		// Quitting is left to the program that runs the engine loop: here it is only marked.
		public static bool quitRequested { get; private set; }

		public static void Quit()
		{
			Application.quitRequested = true;
		}

		// The engine here runs on this machine, a desktop.
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		// The game runs in a built player, not in the engine's editor.
		public static bool isEditor
		{
			get { return false; }
		}
	}
}
