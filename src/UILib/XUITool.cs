using UnityEngine;

namespace UILib
{
	// The engine's UI tool: pools copy their templates with it (the engine stand-in copies them
	// itself) and it tells the widgets below an object that their parent changed.
	public class XUITool : IXUITool
	{
		public void MarkParentAsChanged(GameObject go)
		{
			go.SendMessage("ParentHasChanged");
			for (int i = 0; i < go.transform.childCount; i++)
			{
				this.MarkParentAsChanged(go.transform.GetChild(i).gameObject);
			}
		}
	}
}
