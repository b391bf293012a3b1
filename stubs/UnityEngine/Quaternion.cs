// Stand-in for the engine's rotation; only the members called.
namespace UnityEngine
{
	public struct Quaternion
	{
		// The rotation as angles in degrees about x, y and z.
		public Vector3 eulerAngles { get; set; }
	}
}
