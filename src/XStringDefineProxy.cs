/*
 * Looks up display strings in the string table singleton by key and formats them when arguments
 * are given. Enum keys are looked up by their member name, while attribute keys go to
 * XAttributeCommon instead of the table.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal static class XStringDefineProxy
	{
		public static string GetString(string key, params object[] args)
		{
			string text = XSingleton<XStringTable>.singleton.GetString(key);
			// With no arguments the text comes back raw, so any braces in it need no escaping.
			return args.Length == 0 ? text : string.Format(text, args);
		}

		// A string whose arguments do not fit its format shows as it stands rather than failing.
		public static string GetFormatStringSafe(string key, params object[] args)
		{
			string text = XSingleton<XStringTable>.singleton.GetString(key);
			try
			{
				return string.Format(text, args);
			}
			catch (System.FormatException)
			{
				return text;
			}
		}

		public static string GetString(XStringDefine key)
		{
			// The member name is the key, so renaming a member changes which string is found.
			return XStringDefineProxy.GetString(key.ToString());
		}

		public static string GetString(TALNEVEX.ErrorCode code)
		{
			return XStringDefineProxy.GetString(code.ToString());
		}

		public static string GetString(XAttributeDefine key)
		{
			return XAttributeCommon.GetAttrStr((int)key);
		}
	}
}
