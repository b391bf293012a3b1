using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// Delegate type for a callback given a transform and its integer index.
	/// </summary>
	internal delegate void ItemUpdateHandler(Transform t, int index);
}
