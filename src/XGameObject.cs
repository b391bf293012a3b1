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

		public Vector3 LocalEulerAngles { get; set; }

		// Turns the object by degree around the axis.
		public void Rotate(Vector3 axis, float degree)
		{
			Vector3 angles = this.LocalEulerAngles;
			this.LocalEulerAngles = new Vector3(angles.x + axis.x * degree, angles.y + axis.y * degree, angles.z + axis.z * degree);
		}
	}
}
