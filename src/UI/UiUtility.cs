using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using XMainClient.UI.UICommon;
using TALNEVEX;
using UILib;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class UiUtility : XSingleton<UiUtility>
	{
		public void ShowSystemTip(string text, string color = "fece00")
		{
			DlgBase<XSystemTipView, XSystemTipBehaviour>.singleton.ShowTip(text, color);
		}

		// An error code's text is the string table's row named for it.
		public void ShowSystemTip(ErrorCode errcode, string color = "fece00")
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(errcode.ToString()), color);
		}

		public void ShowErrorCode(ErrorCode errcode)
		{
			this.ShowSystemTip(errcode, "fece00");
		}

		public void OnGetInvalidRequest(string request)
		{
			this.ShowSystemTip(XStringDefineProxy.GetString(ErrorCode.ERR_INVALID_REQUEST.ToString(), request), "fece00");
		}

		public void ShowModalDialog(string label, string firstBtn, string secondBtn, ButtonClickEventHandler handler)
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.Show(label, firstBtn, secondBtn, handler);
		}

		// Digits grouped by thousands. No caller shows what the bool selects; nothing here depends on it.
		public string NumberFormat(ulong number, bool flag)
		{
			return number.ToString("N0", CultureInfo.InvariantCulture);
		}

		// Time units, largest first, numbered from 1: day, hour, minute, second.
		private static readonly int[] TimeUnitSeconds = new int[] { 86400, 3600, 60, 1 };

		private static readonly string[] TimeUnitKeys = new string[] { "TIME_DAY", "TIME_HOUR", "TIME_MINUTE", "TIME_SECOND" };

		/// <summary>
		/// A time as a clock ("02:05", "01:02:05"): from the largest unit that is not zero, at least
		/// lowCount and at most upCount units, none smaller than unit minUnit. isCarry rounds the
		/// last unit shown up when what is cut off is not zero; needPadding writes two digits.
		/// </summary>
		public string TimeFormatString(int time, int lowCount, int upCount, int minUnit, bool isCarry = false, bool needPadding = true)
		{
			int seconds = Math.Max(time, 0);
			int last = Math.Max(0, Math.Min(minUnit, TimeUnitSeconds.Length) - 1);
			int first = 0;
			while (first < last && seconds < TimeUnitSeconds[first])
			{
				first++;
			}
			first = Math.Max(0, Math.Min(first, last - lowCount + 1));
			last = Math.Min(last, first + upCount - 1);
			if (isCarry && seconds % TimeUnitSeconds[last] != 0)
			{
				seconds += TimeUnitSeconds[last] - seconds % TimeUnitSeconds[last];
			}
			StringBuilder text = new StringBuilder();
			for (int i = first; i <= last; i++)
			{
				int count = (i == first) ? seconds / TimeUnitSeconds[i] : seconds % TimeUnitSeconds[i - 1] / TimeUnitSeconds[i];
				if (i > first)
				{
					text.Append(':');
				}
				text.Append(needPadding ? count.ToString("00") : count.ToString());
			}
			return text.ToString();
		}

		/// <summary>
		/// A duration in words ("2m 5s"): from the largest unit that is not zero, at most maxUnits
		/// units; units that are zero after the first are left out.
		/// </summary>
		public string TimeDuarationFormatString(int time, int maxUnits)
		{
			int seconds = Math.Max(time, 0);
			List<string> parts = new List<string>();
			bool started = false;
			for (int i = 0; i < TimeUnitSeconds.Length && maxUnits > 0; i++)
			{
				int count = seconds / TimeUnitSeconds[i];
				seconds %= TimeUnitSeconds[i];
				if (started || count > 0 || i == TimeUnitSeconds.Length - 1)
				{
					started = true;
					maxUnits--;
					if (count > 0 || parts.Count == 0)
					{
						parts.Add(XStringDefineProxy.GetString(TimeUnitKeys[i], count));
					}
				}
			}
			return string.Join(" ", parts);
		}
	}
}
