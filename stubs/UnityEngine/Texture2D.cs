// Stand-in for the engine's texture: art is a blank placeholder, and a loaded image keeps the
// size the texture was made with.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		public Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; private set; }

		public int height { get; private set; }

		// True when there were bytes to load.
		public bool LoadImage(byte[] bytes)
		{
			return bytes != null && bytes.Length > 0;
		}
	}
}
