/*
 * Caches the replies for the guild list, guild creation and guild application. Each handler shows
 * the error code of a failed reply and keeps the earlier value; on success it stores the new
 * value.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildListDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildListDocument");

		public override uint ID
		{
			get
			{
				return XGuildListDocument.uuID;
			}
		}

		public FetchGuildListArg ListArg { get; private set; }

		public FetchGuildListRes ListRes { get; private set; }

		public CreateOrJoinGuildRes CreateRes { get; private set; }

		public CreateOrJoinGuildRes ApplyRes { get; private set; }

		public void OnGetGuildList(FetchGuildListArg oArg, FetchGuildListRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// The request is kept with the list so readers know which query produced it.
			this.ListArg = oArg;
			this.ListRes = oRes;
		}

		public void OnCreateGuild(CreateOrJoinGuild oArg, CreateOrJoinGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Creation and application share a reply type but are cached separately, and only the
			// reply is kept; oArg is not stored.
			this.CreateRes = oRes;
		}

		public void OnApplyGuild(CreateOrJoinGuild oArg, CreateOrJoinGuildRes oRes)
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
