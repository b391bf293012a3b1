// Stand-in for the engine's camera: it draws nothing; a disabled camera is not rendered.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
