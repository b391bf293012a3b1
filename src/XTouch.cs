using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// The touch input of the screen.
	/// </summary>
	internal class XTouch
	{
		// A touch is active until its finger is lifted or the touch is cancelled.
		public static bool IsActiveTouch(XTouchItem touch)
		{
			return touch.Phase != TouchPhase.Ended && touch.Phase != TouchPhase.Canceled;
		}
	}
}
