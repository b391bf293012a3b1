/*
 * Stores each guild arena battle message as it arrives: role data, combat parameters, per-battle
 * and final results, duel results, and the join, ready, kick and inspire messages. Each handler
 * overwrites one property. Only the inspire reply checks an error code; on failure it shows the
 * code and keeps the previous value. Role updates also redraw the GVG ranks on the battle screen
 * while that screen is visible.
 */
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A guild arena battle and its duels: results, readiness, kicks and cheering, as the server sent them.
	/// </summary>
	internal class XGuildArenaBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildArenaBattleDocument");

		public override uint ID
		{
			get
			{
				return XGuildArenaBattleDocument.uuID;
			}
		}

		public GmfRoleDatas RoleDatas { get; private set; }

		public GmfGuildCombatPara GuildCombat { get; private set; }

		public GmfOneBattleEnd BattleEnd { get; private set; }

		public GmfAllFightEnd AllFightEnd { get; private set; }

		public GprOneBattleEnd DuelRoundResult { get; private set; }

		public GprAllFightEnd DuelFinalResult { get; private set; }

		public GmfJoinBattleArg JoinBattle { get; private set; }

		public GmfReadyRes Ready { get; private set; }

		public GmfKickRes Kick { get; private set; }

		public InspireRes Inspire { get; private set; }

		// The guild arena is fought on the home server: its rows rank the roles by their pk points.
		public void OnUpdateGuildArenaBattle(GmfRoleDatas data)
		{
			this.RoleDatas = data;
			// RoleDatas is stored first and always. The ranks are redrawn only while BattleMain is
			// visible, each time with a new InnerGVGBattleMember.
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.SetupGVGRanks(data.roles, new InnerGVGBattleMember());
			}
		}

		public void ReceiveGuildCombatNotify(GmfGuildCombatPara data)
		{
			this.GuildCombat = data;
		}

		public void OnUpdateBattleEnd(GmfOneBattleEnd data)
		{
			this.BattleEnd = data;
		}

		public void OnAllFightEnd(GmfAllFightEnd data)
		{
			this.AllFightEnd = data;
		}

		public void ReceiveDuelRoundResult(GprOneBattleEnd data)
		{
			this.DuelRoundResult = data;
		}

		public void ReceiveDuelFinalResult(GprAllFightEnd data)
		{
			this.DuelFinalResult = data;
		}

		public void OnGmfJoinBattle(GmfJoinBattleArg data)
		{
			this.JoinBattle = data;
		}

		public void OnReadyReq(GmfReadyRes oRes)
		{
			// The ready reply is stored without any check of its content.
			this.Ready = oRes;
		}

		public void OnBekicked(GmfKickRes data)
		{
			// The kick message replaces any earlier kick without a check.
			this.Kick = data;
		}

		public void OnInspireReq(InspireRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.Inspire = oRes;
		}
	}
}
