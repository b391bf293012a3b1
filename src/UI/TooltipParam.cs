using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// What the tooltip being shown is shown with: the attributes its power is counted for, the bag
	/// its item is worn in (set by the caller, else the item's own) and whether it is worn.
	/// </summary>
	internal class TooltipParam : XSingleton<TooltipParam>
	{
		public bool bEquiped;

		public XAttributes mainAttributes;

		public XAttributes compareAttributes;

		public XBodyBag BodyBag;
	}
}
