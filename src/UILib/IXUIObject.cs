using UnityEngine;

namespace UILib
{
	/// <summary>
	/// The base of every widget: a ulong ID, its GameObject, and visibility.
	/// </summary>
	public interface IXUIObject
	{
		ulong ID { get; set; }

		GameObject gameObject { get; }

		void SetVisible(bool bVisible);

		bool IsVisible();
	}
}
