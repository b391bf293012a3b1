namespace XMainClient
{
	/// <summary>
	/// A camera move: the motion clip played, where it plays and what the camera follows.
	/// </summary>
	internal class XCameraMotionData
	{
		public string Motion;

		public bool AutoSync_At_Begin;

		public CameraMotionSpace Coordinate;

		public bool Follow_Position;

		public bool LookAt_Target;

		public float At;
	}
}
