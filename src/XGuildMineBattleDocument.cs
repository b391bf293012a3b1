/*
 * Holds guild mine battle data. The full reply to a ResWarArg request is kept with its request,
 * but only on success. The battle data and team data come from two notice protocols, and each
 * notice replaces the stored value with its Data.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildMineBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildMineBattleDocument");

		public override uint ID
		{
			get { return XGuildMineBattleDocument.uuID; }
		}

		public ResWarArg AllInfoArg { get; private set; }

		public ResWarRes AllInfo { get; private set; }

		public ResWarAllInfo BattleInfo { get; private set; }

		public ResWarAllTeamBaseInfo TeamBaseInfo { get; private set; }

		public void SetBattleAllInfo(ResWarArg oArg, ResWarRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			// The request and the reply are written together so they always match.
			this.AllInfoArg = oArg;
			this.AllInfo = oRes;
		}

		public void SetBattleInfo(PtcG2C_ResWarBattleDataNtf roPtc)
		{
			// Notices carry no error code and replace the stored value directly.
			this.BattleInfo = roPtc.Data;
		}

		public void SetBattleTeamInfo(PtcG2C_ResWarTeamResOne roPtc)
		{
			this.TeamBaseInfo = roPtc.Data;
		}
	}
}
