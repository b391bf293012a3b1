using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// Which icon of a list a tip was opened from.
	/// </summary>
	internal class XItemSelector
	{
		public IXUISprite Selected { get; private set; }

		public void Select(IXUISprite sprite)
		{
			this.Selected = sprite;
		}
	}
}
