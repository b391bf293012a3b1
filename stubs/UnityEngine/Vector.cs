// Stand-in for the engine's vectors, as the UI library's signatures name them; only the members
// called.
namespace UnityEngine
{
	public struct Vector2
	{
	}

	public struct Vector3
	{
	}
}
