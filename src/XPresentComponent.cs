using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// How an entity is shown: its row of the presentation table.
	/// </summary>
	internal class XPresentComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPresentComponent");

		public override uint ID
		{
			get
			{
				return XPresentComponent.uuID;
			}
		}

		// A role is shown by the presentation of its basic profession, the last digit of its
		// profession.
		public XEntityPresentation.RowData PresentLib
		{
			get
			{
				XEntity entity = base.Host as XEntity;
				return XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID((uint)entity.Attributes.Profession % 10u);
			}
		}
	}
}
