// Stand-in for the engine's screen capture: the engine here draws nothing, so a capture is a
// blank placeholder file.
namespace UnityEngine
{
	public static class ScreenCapture
	{
		public static void CaptureScreenshot(string filename)
		{
			System.IO.File.WriteAllBytes(filename, new byte[0]);
		}
	}
}
