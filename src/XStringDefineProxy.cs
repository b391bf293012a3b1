using XUtliPoolLib;

namespace XMainClient
{
	internal static class XStringDefineProxy
	{
		public static string GetString(string key, params object[] args)
		{
			string text = XSingleton<XStringTable>.singleton.GetString(key);
			return args.Length == 0 ? text : string.Format(text, args);
		}

		public static string GetString(XStringDefine key)
		{
			return XStringDefineProxy.GetString(key.ToString());
		}
	}
}
