/*
 * Callback that receives a wrapped list row's transform and its index.
 */
using UnityEngine;

namespace UILib
{
	public delegate void WrapItemUpdateEventHandler(Transform item, int index);
}
