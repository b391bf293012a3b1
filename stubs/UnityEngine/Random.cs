// Stand-in for the engine's random numbers; only the members called.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random _random = new System.Random();

		// A whole number from min up to, but not including, max; min when the range is empty.
		public static int Range(int min, int max)
		{
			return max <= min ? min : Random._random.Next(min, max);
		}
	}
}
