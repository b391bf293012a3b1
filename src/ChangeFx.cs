/*
 * Holds a transform layer paired with an XGameObject effect.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ChangeFx
	{
		public Transform layer;
		public XGameObject fx;
	}
}
