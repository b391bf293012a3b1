/*
 * Plays an experience-gain animation through the main battle dialog's moba handler, using the
 * amount and the position from the packet.
 */
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	class Process_PtcG2C_MobaAddExpNtf
	{
		public static void Process(PtcG2C_MobaAddExpNtf roPtc)
		{
			// Without a moba handler the notification is dropped, not kept for later.
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.m_MobaBattleHandler != null)
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.m_MobaBattleHandler.SetGetExpAnimation((uint)roPtc.Data.addexp, roPtc.Data.posxz);
			}
		}
	}
}
