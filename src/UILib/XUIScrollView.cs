namespace UILib
{
	public class XUIScrollView : XUIObject, IXUIScrollView
	{
		private float _dragPositionX;

		// Scrolling only moves what is drawn; the position is kept.
		public void ResetPosition()
		{
			this._dragPositionX = 0f;
		}

		public void SetDragPositionX(float x)
		{
			this._dragPositionX = x;
		}
	}
}
