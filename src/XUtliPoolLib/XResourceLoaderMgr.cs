using UnityEngine;

namespace XUtliPoolLib
{
	public class XResourceLoaderMgr : XSingleton<XResourceLoaderMgr>
	{
		public GameObject CreateFromPrefab(string location)
		{
			return Resources.Load(location) as GameObject;
		}
	}
}
