// Stand-in for the engine's screen: the size in pixels of the window the game draws in. Nothing is
// drawn here; the size is that of the window the game is made for, and a program may set another.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1280;

		public static int height { get; set; } = 720;
	}
}
