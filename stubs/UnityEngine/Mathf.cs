// Stand-in for the engine's math helpers and layer names; only the members called.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			if (value < min)
			{
				return min;
			}
			return value > max ? max : value;
		}

		public static int FloorToInt(float f)
		{
			return (int)System.Math.Floor(f);
		}
	}

	public static class LayerMask
	{
		// The engine's built-in layers, then the game's own from the first user layer (8) on.
		private static readonly Dictionary<string, int> Layers = new Dictionary<string, int>
		{
			{ "Default", 0 },
			{ "TransparentFX", 1 },
			{ "Ignore Raycast", 2 },
			{ "Water", 4 },
			{ "UI", 5 },
			{ "Enemy", 8 }
		};

		// -1 for a name that no layer has.
		public static int NameToLayer(string layerName)
		{
			int layer;
			return LayerMask.Layers.TryGetValue(layerName, out layer) ? layer : -1;
		}
	}
}
