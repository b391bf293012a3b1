/*
 * Rebuilds the character-select actors once per run. On the first call with a full list, each
 * actor flagged Replaced gets a fresh dummy built from its entity statistics row. Each actor with
 * equipment gets real-time shadow set from the quality setting. The static _replaced flag blocks
 * repeats until a null list clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class first_slash_show
	{
		private static bool _replaced = false;

		public static bool Do(List<XActor> actors)
		{
			if (actors != null && actors.Count == XGame.RoleCount && !first_slash_show._replaced)
			{
				for (int i = 0; i < XGame.RoleCount; i++)
				{
					XActor xactor = actors[i];
					if (xactor.Replaced)
					{
						// Row ids are 1-based: actor index 0 reads row 1, and index 2 reads row 3.
						uint id = (uint)(i + 1);
						XEntityStatistics.RowData byID = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(id);
						XOutlookData xoutlookData = new XOutlookData();
						xoutlookData.SetDefaultFashion(byID.FashionTemplate);
						XDummy actor = XSingleton<XEntityMgr>.singleton.CreateDummy(byID.PresentID, (uint)byID.FashionTemplate, xoutlookData, false, false, true);
						xactor.ReplaceActor(actor);
						// Clearing the flag stops this actor from being rebuilt again after a null
						// call resets _replaced.
						xactor.Replaced = false;
					}
					if (xactor.Dummy != null && xactor.Dummy.Equipment != null)
					{
						xactor.Dummy.Equipment.EnableRealTimeShadow(XQualitySetting._CastShadow);
					}
				}
				first_slash_show._replaced = true;
			}
			if (actors == null)
			{
				first_slash_show._replaced = false;
			}
			return true;
		}
	}
}
