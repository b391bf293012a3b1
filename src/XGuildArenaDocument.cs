/*
 * Keeps guild arena state from server messages: battle infos, arena state, battle status, integral
 * info from two different replies, history, the applied flag, the applied guild list and arena
 * info. Replies that carry an error code show it through ShowErrorCode on failure and leave the
 * stored values as they were. Notices are stored as sent.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The guild arena: icon, state, integral battle, applications and history, as the server sent them.
	/// </summary>
	internal class XGuildArenaDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildArenaDocument");

		public override uint ID
		{
			get
			{
				return XGuildArenaDocument.uuID;
			}
		}

		public bool bHasAvailableArenaIcon;

		public SynGuildArenaBattleInfo BattleInfos { get; private set; }

		public UpdateGuildArenaState ArenaState { get; private set; }

		public uint BattleStatu { get; private set; }

		public GetGuildIntegralInfoRes GuildIntegralInfo { get; private set; }

		public getintegralbattleInfores IntegralBattleInfo { get; private set; }

		public ReqGuildArenaHistoryRse ArenaHistory { get; private set; }

		public bool bApplied { get; private set; }

		public getapplyguildlistres ApplyGuildList { get; private set; }

		public AskGuildArenaInfoReq ArenaInfo { get; private set; }

		public void OnSynGuildArenaBattleInfos(SynGuildArenaBattleInfo data)
		{
			this.BattleInfos = data;
		}

		public void OnUpdateGuildArenaState(UpdateGuildArenaState data)
		{
			this.ArenaState = data;
		}

		public void ReceiveUpdateBattleStatu(uint state)
		{
			// The status number is kept exactly as received.
			this.BattleStatu = state;
		}

		/// <summary>
		/// The two ReceiveIntegralBattleInfo overloads are chosen by reply type and fill different
		/// properties: GetGuildIntegralInfoRes goes to GuildIntegralInfo, and
		/// getintegralbattleInfores goes to IntegralBattleInfo.
		/// </summary>
		public void ReceiveIntegralBattleInfo(GetGuildIntegralInfoRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.GuildIntegralInfo = oRes;
		}

		public void ReceiveIntegralBattleInfo(getintegralbattleInfores oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.IntegralBattleInfo = oRes;
		}

		public void ReceiveGuildArenaHistory(ReqGuildArenaHistoryRse oRes)
		{
			// The history reply is stored without any error check.
			this.ArenaHistory = oRes;
		}

		public void ReceiveApplyGuildArena(applyguildarenares oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// The setter is private and no other method here writes it, so once set to true,
			// bApplied never returns to false.
			this.bApplied = true;
		}

		public void ReceiveApplyGuildList(getapplyguildlistres oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.ApplyGuildList = oRes;
		}

		public void OnGuildArenaInfo(AskGuildArenaInfoReq oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.ArenaInfo = oRes;
		}
	}
}
