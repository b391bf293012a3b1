/*
 * A panel widget with a settable two-dimensional offset.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUIPanel : IXUIObject
	{
		Vector2 offset { get; set; }
	}
}
