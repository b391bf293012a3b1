/*
 * A checkbox widget with its checked state, parent, sprite height, a forced flag, enabling and a
 * check handler.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUICheckBox : IXUIObject
	{
		bool bChecked { get; set; }

		Transform parent { get; }

		int spriteHeight { get; }

		void ForceSetFlag(bool bFlag);

		void SetEnable(bool bEnable);

		void RegisterOnCheckEventHandler(CheckBoxOnCheckEventHandler eventHandler);
	}
}
