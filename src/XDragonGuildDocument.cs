/*
 * Holds the player's dragon guild state: the guild from the login notice, the member list, shop
 * record, position change, bind info and the last kicked role. Handlers for replies that carry a
 * result code show the error and keep the old values on failure. Member list and shop record
 * replies are stored as they arrive, and leaving clears the guild and member list.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonGuildDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonGuildDocument");

		public override uint ID
		{
			get
			{
				return XDragonGuildDocument.uuID;
			}
		}

		public static XDragonGuildDocument Doc
		{
			get
			{
				// The as cast yields null when no component with this id exists or it has another
				// type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XDragonGuildDocument.uuID) as XDragonGuildDocument;
			}
		}

		/// <summary>
		/// Static, so it is shared by every instance of this document.
		/// </summary>
		public static XDragonGuildLivenessData DragonGuildLivenessData { get; private set; } = new XDragonGuildLivenessData();

		public bool IsHadLivenessRedPoint { get; set; }

		public bool IsHadRecordRedPoint { get; set; }

		public MyDragonGuild MyDragonGuild { get; private set; }

		// The role last removed from the dragon guild by the player.
		public ulong KickedRoleID { get; private set; }

		public DragonGuildMemberRes MemberList { get; private set; }

		public GetDragonGuildShopRecordRes ShopRecord { get; private set; }

		public ChangeDragonGuildPositionArg LastPositionArg { get; private set; }

		public ChangeDragonGuildPositionRes LastPositionRes { get; private set; }

		public GetDragonGuildBindInfoArg BindInfoArg { get; private set; }

		public GetDragonGuildBindInfoRes BindInfo { get; private set; }

		public DragonGuildBindReq LastBindArg { get; private set; }

		public DragonGuildBindRes LastBindRes { get; private set; }

		public void InitData(PtcM2C_LoginDragonGuildInfo roPtc)
		{
			this.MyDragonGuild = roPtc.Data;
		}

		public void OnLeaveDragonGuild(LeaveDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Both are cleared together, so no member list outlives the guild it belongs to.
			this.MyDragonGuild = null;
			this.MemberList = null;
		}

		public void OnKickAss(LeaveDragonGuildArg oArg, LeaveDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// The id comes from the request, since the reply carries only the result.
			this.KickedRoleID = oArg.roleid;
		}

		public void OnGetMemberList(DragonGuildMemberRes oRes)
		{
			this.MemberList = oRes;
		}

		public void OnGetShopRecordBack(GetDragonGuildShopRecordRes oRes)
		{
			this.ShopRecord = oRes;
		}

		public void OnChangePosition(ChangeDragonGuildPositionArg oArg, ChangeDragonGuildPositionRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastPositionArg = oArg;
			this.LastPositionRes = oRes;
		}

		public void OnGetQQGroupBindInfo(GetDragonGuildBindInfoArg oArg, GetDragonGuildBindInfoRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Request and reply are set together only on success, so the stored reply always
			// belongs to the stored request.
			this.BindInfoArg = oArg;
			this.BindInfo = oRes;
		}

		public void OnBindQQGroup(DragonGuildBindReq oArg, DragonGuildBindRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastBindArg = oArg;
			this.LastBindRes = oRes;
		}
	}
}
