using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XLevelScriptMgr : XSingleton<XLevelScriptMgr>
	{
		// The level scripts the server had run, in order; this build holds no script commands to
		// carry them out.
		public List<string> RunScripts { get; } = new List<string>();

		public void RunScript(string script)
		{
			this.RunScripts.Add(script);
		}
	}
}
