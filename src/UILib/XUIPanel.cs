/*
 * A panel widget that only stores its offset.
 */
using UnityEngine;

namespace UILib
{
	public class XUIPanel : XUIObject, IXUIPanel
	{
		public Vector2 offset { get; set; }
	}
}
