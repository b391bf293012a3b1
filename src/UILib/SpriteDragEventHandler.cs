/*
 * Callback for a drag; it receives the 2D delta and returns a bool.
 */
using UnityEngine;

namespace UILib
{
	public delegate bool SpriteDragEventHandler(Vector2 delta);
}
