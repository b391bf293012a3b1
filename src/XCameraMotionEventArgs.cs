namespace XMainClient
{
	// Asks the camera that fires it to play a camera move on a target.
	internal class XCameraMotionEventArgs : XEventArgs
	{
		public XCameraMotionData Motion;

		public XEntity Target;

		public string Trigger;

		public XCameraMotionEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_CameraMotion;
		}
	}
}
