/*
 * Picks the local player's entry out of a pushed ancient-power list and forwards that value to the
 * hero-battle document.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_HeroBattleAncientPower
	{
		public static void Process(PtcG2C_HeroBattleAncientPower roPtc)
		{
			// With no player data there is no role id to match, so the message is dropped.
			if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
			{
				return;
			}
			ulong roleID = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			XHeroBattleDocument specificDocument = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
			for (int i = 0; i < roPtc.Data.roleids.Count; i++)
			{
				if (roPtc.Data.roleids[i] == roleID)
				{
					// roleids and ancientpower are read as parallel lists by index, and only the
					// first match is used.
					specificDocument.OnAncientPercentGet((float)roPtc.Data.ancientpower[i]);
					break;
				}
			}
		}
	}
}
