using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The items got that wait to be shown to the player one after another.
	/// </summary>
	internal class XShowGetItemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XShowGetItemDocument");

		public override uint ID
		{
			get
			{
				return XShowGetItemDocument.uuID;
			}
		}

		private readonly Queue<ItemBrief> _itemQueue = new Queue<ItemBrief>();

		// What a screen shows by itself (a draw's results) is not shown again as items got.
		public void ClearItemQueue()
		{
			this._itemQueue.Clear();
		}
	}
}
