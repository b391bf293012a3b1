/*
 * Anything that exposes a Transform; XUIObject implements this.
 */
using UnityEngine;

namespace UILib
{
	public interface IUIRect
	{
		Transform transform { get; }
	}
}
