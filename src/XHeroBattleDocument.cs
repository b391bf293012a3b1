/*
 * Holds the client's hero battle state: each setter replaces the held server reply, notice or
 * value with the one it is given, and the UI reads the matching properties. The one piece of state
 * that changes over time is the added-time countdown, which StartHeroBattleAddTime starts in
 * milliseconds and PostUpdate runs down each frame until it reaches zero. Rank replies for the
 * current and the last week are kept in separate slots, and a flag picks which one a reply fills.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XHeroBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XHeroBattleDocument");

		public override uint ID
		{
			get { return XHeroBattleDocument.uuID; }
		}

		public GetHeroBattleInfoRes HeroBattleInfo { get; private set; }

		/// <summary>
		/// Starts as an empty list rather than null; SetBattleRecord swaps in the caller's list
		/// itself, not a copy.
		/// </summary>
		public List<HeroBattleOneGame> BattleRecord { get; private set; } = new List<HeroBattleOneGame>();

		public bool GetNextWeekPrize { get; private set; }

		public uint WeekPrize { get; private set; }

		public HeroBattleTeamRoleData MyTeam { get; private set; }

		public HeroBattleTeamMsg TeamData { get; private set; }

		public HeroBattleSyncData ProgressData { get; private set; }

		public HeroBattleInCircle InCircleData { get; private set; }

		public float AncientPercent { get; private set; }

		public bool UIDeathGoState { get; private set; }

		// Seconds of the added time still to run; counted down each frame.
		public float AddTimeLeft { get; private set; }

		public void SetHeroBattleInfo(GetHeroBattleInfoRes oRes)
		{
			this.HeroBattleInfo = oRes;
		}

		public void SetBattleRecord(List<HeroBattleOneGame> games)
		{
			this.BattleRecord = games;
		}

		public void OnGetRewardSuccess(bool getnextweekprize, uint weekprize)
		{
			this.GetNextWeekPrize = getnextweekprize;
			this.WeekPrize = weekprize;
		}

		public void SetHeroBattleMyTeam(HeroBattleTeamRoleData data)
		{
			this.MyTeam = data;
		}

		public void SetHeroBattleTeamData(HeroBattleTeamMsg data)
		{
			this.TeamData = data;
		}

		public void SetHeroBattleProgressData(HeroBattleSyncData data)
		{
			this.ProgressData = data;
		}

		public void SetHeroBattleInCircleData(HeroBattleInCircle data)
		{
			this.InCircleData = data;
		}

		public void OnAncientPercentGet(float percent)
		{
			this.AncientPercent = percent;
		}

		public void SetUIDeathGoState(bool state)
		{
			this.UIDeathGoState = state;
		}

		public void StartHeroBattleAddTime(int millisecond)
		{
			// Integer milliseconds become float seconds, so 2500 gives 2.5; the 1000f divisor
			// keeps the fraction that integer division would drop.
			this.AddTimeLeft = millisecond / 1000f;
		}

		public override void PostUpdate(float fDeltaT)
		{
			base.PostUpdate(fDeltaT);
			// Skipped once the countdown is at zero, so an idle timer is left alone.
			if (this.AddTimeLeft > 0f)
			{
				// The clamp stops the timer at exactly zero: with 0.01 left and a 0.016 frame, the
				// result is 0, not -0.006.
				this.AddTimeLeft = Math.Max(0f, this.AddTimeLeft - fDeltaT);
			}
		}

		public ClientQueryRankListRes RankInfo { get; private set; }

		public ClientQueryRankListRes LastWeekRankInfo { get; private set; }

		/// <summary>
		/// lastWeek picks the slot the reply fills; the other slot keeps its earlier value.
		/// </summary>
		public void SetRankInfo(ClientQueryRankListRes oRes, bool lastWeek)
		{
			if (lastWeek)
			{
				this.LastWeekRankInfo = oRes;
			}
			else
			{
				this.RankInfo = oRes;
			}
		}
	}
}
