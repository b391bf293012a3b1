// Stand-in for the engine's colour, as the UI library's signatures name it; only the members called.
namespace UnityEngine
{
	public struct Color
	{
	}
}
