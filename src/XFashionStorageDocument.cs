using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The fashion storage: the fashions on display that the server reports.
	/// </summary>
	internal class XFashionStorageDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFashionStorageDocument");

		public override uint ID
		{
			get
			{
				return XFashionStorageDocument.uuID;
			}
		}

		public List<uint> DisplayFashion { get; private set; } = new List<uint>();

		// The part's name is the string keyed by the part's number.
		public static string GetFashionStoragePartName(FashionStoragePosition position)
		{
			return XStringDefineProxy.GetString("FashionStoragePart" + XFastEnumIntEqualityComparer<FashionStoragePosition>.ToInt(position));
		}

		public void ItemUpdate(List<uint> addItems, List<uint> delItems)
		{
			for (int i = 0; i < addItems.Count; i++)
			{
				if (!this.DisplayFashion.Contains(addItems[i]))
				{
					this.DisplayFashion.Add(addItems[i]);
				}
			}
			for (int i = 0; i < delItems.Count; i++)
			{
				this.DisplayFashion.Remove(delItems[i]);
			}
		}

		// The last display update the server pushed.
		public UpdateDisplayItems LastDisplayUpdate { get; private set; }

		public void UpdateDisplay(UpdateDisplayItems data)
		{
			this.LastDisplayUpdate = data;
		}
	}
}
