/*
 * Keeps the dragon guild list, creation and application replies. Each handler shows the error code
 * of a failing reply and returns, so the stored values are only ever from successful replies.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonGuildListDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonGuildListDocument");

		public override uint ID
		{
			get
			{
				return XDragonGuildListDocument.uuID;
			}
		}

		public static XDragonGuildListDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XDragonGuildListDocument>(XDragonGuildListDocument.uuID);
			}
		}

		/// <summary>
		/// Kept alongside its reply, so the list stays matched to the query that fetched it.
		/// </summary>
		public FetchDragonGuildListArg ListArg { get; private set; }

		public FetchDragonGuildRes ListRes { get; private set; }

		public CreateOrJoinDragonGuildRes CreateRes { get; private set; }

		/// <summary>
		/// Has the same reply type as CreateRes but its own slot, so an application never
		/// overwrites a creation result.
		/// </summary>
		public CreateOrJoinDragonGuildRes ApplyRes { get; private set; }

		public void OnGetDragonGuildList(FetchDragonGuildListArg oArg, FetchDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.ListArg = oArg;
			this.ListRes = oRes;
		}

		public void OnCreateDragonGuild(CreateOrJoinDragonGuildArg oArg, CreateOrJoinDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.CreateRes = oRes;
		}

		public void OnApplyDragonGuild(CreateOrJoinDragonGuildArg oArg, CreateOrJoinDragonGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.ApplyRes = oRes;
		}
	}
}
