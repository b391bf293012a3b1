/*
 * Keeps the buffs on the host entity and runs their lifetime from two events. An add event finds
 * the table row for the buff id and level, replaces any buff with the same id, calls OnAdd and may
 * arm an expiry timer. A remove event, or that timer, goes through RemoveBuff, which kills the
 * timer, drops the buff and calls OnRemove. The queries scan the same list by buff id or by the
 * states that rows declare.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The buffs an entity carries.
	/// </summary>
	internal class XBuffComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBuffComponent");

		/// <summary>
		/// Buffs added through OnAddBuff hold one entry per BuffID, because a new buff first
		/// removes the old one; lookups return the first match.
		/// </summary>
		private readonly List<XBuff> _buffs = new List<XBuff>();

		public override uint ID
		{
			get
			{
				return XBuffComponent.uuID;
			}
		}

		protected override void EventSubscribe()
		{
			base.EventSubscribe();
			base.RegisterEvent(XEventDefine.XEvent_BuffAdd, new XComponent.XEventHandler(this.OnAddBuff));
			base.RegisterEvent(XEventDefine.XEvent_BuffRemove, new XComponent.XEventHandler(this.OnRemoveBuff));
		}

		// The buff of the BuffTable row the event names, with the effects that take it; it takes the
		// place of a buff of the same id, and lasts the time the event gives, else its row's.
		private bool OnAddBuff(XEventArgs e)
		{
			BuffDesc desc = (e as XBuffAddEventArgs).xBuffDesc;
			BuffTable.RowData row = XSingleton<XBuffTemplateManager>.singleton.GetBuffData(desc.BuffID, desc.BuffLevel);
			if (row == null)
			{
				return false;
			}
			// The old buff's timer is killed and its OnRemove gets isReplaced true, all before the
			// new buff exists.
			this.RemoveBuff(desc.BuffID, true);
			XBuff buff = new XBuff();
			buff.BuffInfo = row;
			buff.UIBuff = new UIBuffInfo { buffInfo = row, buffID = (uint)row.BuffID, buffLevel = (uint)row.BuffLevel };
			XBuffSkillsActive.TryCreate(row, buff);
			// The buff is added before OnAdd runs, so GetBuffByID and IsBuffStateOn already see it
			// inside OnAdd.
			this._buffs.Add(buff);
			buff.OnAdd(base.Host as XEntity);
			// With EffectTime 0 and BuffDuration 5 this arms a 5 s timer; if both are 0 or less,
			// no timer is set and the buff stays until a remove event or a replacement.
			float duration = desc.EffectTime > 0f ? desc.EffectTime : row.BuffDuration;
			if (duration > 0f)
			{
				buff.TimerToken = XSingleton<XTimerMgr>.singleton.SetTimer(duration, param => this.RemoveBuff(row.BuffID, false), null);
			}
			return true;
		}

		private bool OnRemoveBuff(XEventArgs e)
		{
			return this.RemoveBuff((e as XBuffRemoveEventArgs).xBuffID, false);
		}

		private bool RemoveBuff(int buffID, bool isReplaced)
		{
			XBuff buff = this.GetBuffByID(buffID);
			if (buff == null)
			{
				return false;
			}
			// The timer removes by id, so a stale timer left running would later remove a
			// replacement buff with the same id.
			XSingleton<XTimerMgr>.singleton.KillTimer(buff.TimerToken);
			this._buffs.Remove(buff);
			buff.OnRemove(base.Host as XEntity, isReplaced);
			return true;
		}

		public XBuff GetBuffByID(int buffID)
		{
			for (int i = 0; i < this._buffs.Count; i++)
			{
				if (this._buffs[i].BuffInfo.BuffID == buffID)
				{
					return this._buffs[i];
				}
			}
			return null;
		}

		public bool IsBuffStateOn(XBuffType type)
		{
			for (int i = 0; i < this._buffs.Count; i++)
			{
				byte[] states = this._buffs[i].BuffInfo.BuffState;
				// A buff counts if its row's BuffState array holds the type's value as a byte;
				// rows with a null array are skipped.
				if (states != null && System.Array.IndexOf(states, (byte)type) >= 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
