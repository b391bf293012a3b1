namespace UILib
{
	public class XUISpriteAnimation : XUIObject, IXUISpriteAnimation
	{
		private string _namePrefix = string.Empty;

		private int _frameRate;

		public void SetNamePrefix(string prefix)
		{
			this._namePrefix = prefix;
		}

		public void SetFrameRate(int frameRate)
		{
			this._frameRate = frameRate;
		}

		// Sizing to the art and running the frames only draw.
		public void MakePixelPerfect()
		{
		}

		public void StopAndReset()
		{
		}
	}
}
