/*
 * Applies a server outlook change to the matching entity's appearance. Role ids with no entity on
 * this client are skipped without error.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_OutLookChangeNtf
	{

		public static void Process(PtcG2C_OutLookChangeNtf roPtc)
		{
			XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.roleid);
			if (entity == null)
			{
				return;
			}
			XOutlookHelper.SetOutLookReplace(entity.Attributes, entity, roPtc.Data.outlook);
		}
	}
}
