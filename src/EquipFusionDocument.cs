/*
 * Keeps the latest equipment fuse reply. OnGetEquipFuseInfo overwrites FuseInfo on every call,
 * failed or not, and Doc finds the instance by its hashed name.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class EquipFusionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("EquipFusionDocument");

		public static EquipFusionDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<EquipFusionDocument>(EquipFusionDocument.uuID);
			}
		}

		public override uint ID
		{
			get
			{
				return EquipFusionDocument.uuID;
			}
		}

		public FuseEquipRes FuseInfo { get; private set; }

		public void OnGetEquipFuseInfo(FuseEquipRes oRes)
		{
			this.FuseInfo = oRes;
		}
	}
}
