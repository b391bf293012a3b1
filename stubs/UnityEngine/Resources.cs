// Stand-in for the engine's resource loading. Prefabs are engine assets and are not written: a
// prefab loads as an empty GameObject named for its path, which makes the children and UI
// components that code asks of it (see GameObject.GetComponent and Transform.Find).
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			go.fromPrefab = true;
			return go;
		}
	}
}
