using System;

namespace XMainClient
{
	// What comparing an item with those worn found, as flags that comparisons with several wearers
	// add up.
	[Flags]
	internal enum EquipCompare
	{
		EC_NONE = 0,
		EC_MORE_POWERFUL = 1
	}
}
