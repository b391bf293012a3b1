/*
 * A UI tool that can mark a GameObject's parent as changed.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUITool
	{
		void MarkParentAsChanged(GameObject go);
	}
}
