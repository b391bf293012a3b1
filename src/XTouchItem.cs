using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// One finger's touch on the screen in this frame.
	/// </summary>
	internal class XTouchItem
	{
		public int FingerId;

		// Screen pixels from the bottom left corner.
		public Vector2 Position;

		public TouchPhase Phase;
	}
}
