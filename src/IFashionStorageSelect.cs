using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// A tab of the fashion storage that can be selected: a part's stored fashions or a hair's
	/// colours.
	/// </summary>
	internal interface IFashionStorageSelect
	{
		bool Select { get; set; }

		bool RedPoint { get; }

		bool Active { get; }

		bool ActivateAll { get; }

		int GetID();

		int GetCount();

		List<uint> GetItems();

		string GetName();

		uint[] GetFashionList();

		void SetCount(uint count);

		List<AttributeCharm> GetAttributeCharm();

		void Refresh();

		string GetLabel();
	}
}
