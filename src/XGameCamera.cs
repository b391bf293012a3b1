using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// The scene's camera: an object of the game (events can name it as their firer) around the
	/// engine camera that renders the scene.
	/// </summary>
	internal class XGameCamera : XObject
	{
		public XGameCamera()
		{
			this.UnityCamera = new GameObject("Main Camera").AddComponent<Camera>();
		}

		public Camera UnityCamera { get; private set; }

		// The transform of the engine camera, whose facing is the view's.
		public Transform CameraTrans
		{
			get
			{
				return this.UnityCamera == null ? null : this.UnityCamera.transform;
			}
		}
	}
}
