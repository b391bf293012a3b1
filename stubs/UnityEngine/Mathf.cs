// Stand-in for the engine's math helpers; only the members called.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}
}
