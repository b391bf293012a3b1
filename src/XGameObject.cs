using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// An object of the engine's scene that the game holds, such as an effect on a render layer.
	/// </summary>
	internal class XGameObject
	{
		public XGameObject()
		{
		}

		public XGameObject(string name)
		{
			this.gameObject = new GameObject(name);
		}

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

		public Vector3 LocalEulerAngles { get; set; }

		// Turns the object by degree around the axis.
		public void Rotate(Vector3 axis, float degree)
		{
			Vector3 angles = this.LocalEulerAngles;
			this.LocalEulerAngles = new Vector3(angles.x + axis.x * degree, angles.y + axis.y * degree, angles.z + axis.z * degree);
		}

		public void SetLocalPRS(Vector3 position, bool setPosition, Quaternion rotation, bool setRotation, Vector3 scale)
		{
			this.SetLocalPRS(position, setPosition, rotation, setRotation, scale, true);
		}

		// The object's place in the scene; objects of the game sit at the scene's root.
		public Vector3 Position
		{
			get
			{
				return this.LocalPosition;
			}
		}
	}
}
