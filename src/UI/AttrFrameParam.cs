/*
 * Data for one attribute frame: a title and its lines, the list starting empty.
 */
using System.Collections.Generic;

namespace XMainClient.UI
{
	internal class AttrFrameParam
	{
		public string Title;

		public List<AttrParam> AttrList = new List<AttrParam>();
	}
}
