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

		// The timer that ends the buff when its time is up; 0 for a buff that lasts until removed.
		public uint TimerToken;

		public void OnAdd(XEntity entity)
		{
			for (int i = 0; i < this._effects.Count; i++)
			{
				this._effects[i].OnAdd(entity, new CombatEffectHelper());
			}
		}

		public void OnRemove(XEntity entity, bool isReplaced)
		{
			for (int i = 0; i < this._effects.Count; i++)
			{
				this._effects[i].OnRemove(entity, isReplaced);
			}
		}
	}
}
