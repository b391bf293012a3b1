/*
 * Turns a server list of client-only buffs into buff-add events on one role. The role is looked up
 * by roleid, and each entry in buffs becomes its own pooled XBuffAddEventArgs, fired through the
 * event manager, so an empty list fires nothing.
 */
using System;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_ClientOnlyBuffNotify
	{
		public static void Process(PtcG2C_ClientOnlyBuffNotify roPtc)
		{
			XRole xrole = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.roleid) as XRole;
			if (!XEntity.ValideEntity(xrole))
			{
				return;
			}
			int i = 0;
			while (i < roPtc.Data.buffs.Count)
			{
				XBuffAddEventArgs buffArgs = XEventPool<XBuffAddEventArgs>.GetEvent();
				buffArgs.xBuffDesc.BuffID = roPtc.Data.buffs[i].buffID;
				buffArgs.xBuffDesc.BuffLevel = roPtc.Data.buffs[i].buffLevel;
				buffArgs.Firer = xrole;
				buffArgs.xBuffDesc.CasterID = roPtc.Data.casterid;
				// SkillID and EffectTime are written only when the message flags them as present,
				// so fields the server left out are not copied onto the event.
				bool flag = roPtc.Data.buffs[i].skillIDSpecified;
				if (flag)
				{
					buffArgs.xBuffDesc.SkillID = roPtc.Data.buffs[i].skillID;
				}
				bool flag2 = roPtc.Data.buffs[i].effecttimeSpecified;
				if (flag2)
				{
					buffArgs.xBuffDesc.EffectTime = (float)roPtc.Data.buffs[i].effecttime;
				}
				XSingleton<XEventMgr>.singleton.FireEvent(buffArgs);
				i++;
			}
		}
	}
}
