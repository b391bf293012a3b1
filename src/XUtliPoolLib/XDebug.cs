/*
 * Joins up to six strings into one log line and writes it to the console, red lines to standard
 * error and all others to standard output. The four public entry points differ only in the color
 * they hand to Write.
 */
using System;
using System.Text;

namespace XUtliPoolLib
{
	public enum XDebugColor
	{
		XDebug_None,
		XDebug_Red,
		XDebug_Yellow,
		XDebug_Green
	}

	public class XDebug : XSingleton<XDebug>
	{
		public void AddLog(string log1, string log2 = null, string log3 = null, string log4 = null, string log5 = null, string log6 = null, XDebugColor color = XDebugColor.XDebug_None)
		{
			this.Write(color, log1, log2, log3, log4, log5, log6);
		}

		public void AddGreenLog(string log1, string log2 = null, string log3 = null, string log4 = null, string log5 = null, string log6 = null)
		{
			this.Write(XDebugColor.XDebug_Green, log1, log2, log3, log4, log5, log6);
		}

		public void AddWarningLog(string log1, string log2 = null, string log3 = null, string log4 = null, string log5 = null, string log6 = null)
		{
			this.Write(XDebugColor.XDebug_Yellow, log1, log2, log3, log4, log5, log6);
		}

		public void AddErrorLog(string log1, string log2 = null, string log3 = null, string log4 = null, string log5 = null, string log6 = null)
		{
			this.Write(XDebugColor.XDebug_Red, log1, log2, log3, log4, log5, log6);
		}

		private void Write(XDebugColor color, params string[] logs)
		{
			// params packs all six arguments, nulls included; appending a null string adds
			// nothing, so AddLog("a", null, "b") writes "ab".
			StringBuilder sb = new StringBuilder();
			foreach (string log in logs)
			{
				sb.Append(log);
			}
			string line = sb.ToString();
			// Only red is routed differently; yellow, green and none all reach standard output,
			// and no color marker is added to the text.
			if (color == XDebugColor.XDebug_Red)
			{
				Console.Error.WriteLine(line);
			}
			else
			{
				Console.WriteLine(line);
			}
		}
	}
}
