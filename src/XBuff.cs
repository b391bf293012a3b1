using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A buff: its table row and the effects made for it.
	/// </summary>
	internal class XBuff
	{
		public BuffTable.RowData BuffInfo;

		private readonly List<BuffEffect> _effects = new List<BuffEffect>();

		public void AddEffect(BuffEffect effect)
		{
			this._effects.Add(effect);
		}

		public UIBuffInfo UIBuff;
	}
}
