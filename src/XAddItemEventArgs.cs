using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	// The items that came into the bag.
	internal class XAddItemEventArgs : XEventArgs
	{
		public List<ItemBrief> items = new List<ItemBrief>();

		public XAddItemEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_AddItem;
		}
	}
}
