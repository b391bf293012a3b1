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

		public Vector3 LocalPosition { get; private set; }

		public Quaternion LocalRotation { get; private set; } = Quaternion.identity;

		public Vector3 LocalScale { get; private set; } = Vector3.one;

		public void SetLocalPRS(Vector3 position, bool setPosition, Quaternion rotation, bool setRotation, Vector3 scale, bool setScale)
		{
			if (setPosition)
			{
				this.LocalPosition = position;
			}
			if (setRotation)
			{
				this.LocalRotation = rotation;
			}
			if (setScale)
			{
				this.LocalScale = scale;
			}
		}
	}
}
