/*
 * A UI object that also exposes its Unity Transform.
 */
using UnityEngine;

namespace UILib
{
	public interface IUIDummy : IXUIObject
	{
		Transform transform { get; }
	}
}
