/*
 * Delegate type for a callback that takes nothing and returns a list of XItem.
 */
using System.Collections.Generic;

namespace XMainClient
{
	internal delegate List<XItem> GetItemHandler();
}
