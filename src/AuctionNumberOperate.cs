using System;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A count chooser: its widget (minus button, count, plus button) is made under the given
	/// node at the given position; each change of the count is reported to the registered handler.
	/// </summary>
	internal class AuctionNumberOperate
	{
		private IXUIButton m_SubButton;

		private IXUIButton m_AddButton;

		private IXUILabel m_CountLabel;

		private Action m_OnChange;

		private int m_Min;

		private int m_Max;

		private int m_Step = 1;

		public int Cur { get; private set; }

		public AuctionNumberOperate(GameObject parent, Vector3 position)
		{
			GameObject go = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/Common/NumberOperate");
			go.transform.SetParent(parent.transform);
			go.transform.localPosition = position;
			this.m_SubButton = go.transform.Find("Sub").GetComponent("XUIButton") as IXUIButton;
			this.m_AddButton = go.transform.Find("Add").GetComponent("XUIButton") as IXUIButton;
			this.m_CountLabel = go.transform.Find("Count").GetComponent("XUILabel") as IXUILabel;
			this.m_SubButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnSubClick));
			this.m_AddButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnAddClick));
		}

		public void RegisterOperateChange(Action onChange)
		{
			this.m_OnChange = onChange;
		}

		/// <summary>
		/// The count runs from min to max by step, starting at cur; with max below min it stays at
		/// max. No caller shows what the two flags select; nothing here depends on them.
		/// </summary>
		public void Set(int max, int min, int cur, int step, bool flag1, bool flag2)
		{
			this.m_Max = max;
			this.m_Min = min;
			this.m_Step = step;
			this.SetCur(cur);
		}

		private bool OnSubClick(IXUIButton btn)
		{
			this.SetCur(this.Cur - this.m_Step);
			return true;
		}

		private bool OnAddClick(IXUIButton btn)
		{
			this.SetCur(this.Cur + this.m_Step);
			return true;
		}

		private void SetCur(int value)
		{
			this.Cur = Math.Min(Math.Max(value, this.m_Min), this.m_Max);
			this.m_CountLabel.SetText(this.Cur.ToString());
			if (this.m_OnChange != null)
			{
				this.m_OnChange();
			}
		}
	}
}
