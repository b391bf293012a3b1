/*
 * Show step for the archer class; Do returns true without touching the actors.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class archer_show
	{

		public static bool Do(List<XActor> actors)
		{
			return true;
		}
	}
}
