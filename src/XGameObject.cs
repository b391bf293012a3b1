using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// An object of the engine's scene that the game holds, such as an effect on a render layer.
	/// </summary>
	internal class XGameObject
	{
		public GameObject gameObject;

		public bool IsLoaded
		{
			get
			{
				return this.gameObject != null;
			}
		}
	}
}
