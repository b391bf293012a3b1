using System;
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The UI's frame: the visible dialogs update each frame.
	/// </summary>
	internal class XGameUI : XSingleton<XGameUI>
	{
		private readonly List<Action> _updates = new List<Action>();

		public void AddUpdate(Action update)
		{
			this._updates.Add(update);
		}

		public void RemoveUpdate(Action update)
		{
			this._updates.Remove(update);
		}

		public void Update()
		{
			foreach (Action update in this._updates.ToArray())
			{
				update();
			}
		}

		// The engine's UI tool that pools copy their templates with.
		public UILib.IXUITool m_uiTool = new UILib.XUITool();
	}
}
