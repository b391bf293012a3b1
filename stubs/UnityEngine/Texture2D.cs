// Stand-in for the engine's texture: art is a blank placeholder.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}
}
