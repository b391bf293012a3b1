/*
 * The base widget on a MonoBehaviour. It holds an ID and shows or hides by activating or
 * deactivating its GameObject.
 */
using UnityEngine;

namespace UILib
{
	public class XUIObject : MonoBehaviour, IXUIObject, IUIRect
	{
		public ulong ID { get; set; }

		public void SetVisible(bool bVisible)
		{
			base.gameObject.SetActive(bVisible);
		}

		public bool IsVisible()
		{
			// Stays false while a parent is inactive, even after SetVisible(true).
			return base.gameObject.activeInHierarchy;
		}
	}
}
