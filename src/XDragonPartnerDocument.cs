/*
 * Keeps the dragon group role list and record replies, each with the request that fetched it.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonPartnerDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonPartnerDocument");

		public override uint ID
		{
			get
			{
				return XDragonPartnerDocument.uuID;
			}
		}

		public DragonGroupRoleListC2S RoleListArg { get; private set; }

		public DragonGroupRoleListS2C RoleList { get; private set; }

		public DragonGroupRecordC2S RecordArg { get; private set; }

		public DragonGroupRecordS2C Record { get; private set; }

		public void OnReqDragonGropRoleInfo(DragonGroupRoleListC2S oArg, DragonGroupRoleListS2C oRes)
		{
			// A failing role list reply shows its error code and keeps the previous list and
			// request.
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.RoleListArg = oArg;
			this.RoleList = oRes;
		}

		public void ReceiveDragonGroupRecord(DragonGroupRecordC2S oArg, DragonGroupRecordS2C oRes)
		{
			// Record replies are stored as given, with no result check.
			this.RecordArg = oArg;
			this.Record = oRes;
		}
	}
}
