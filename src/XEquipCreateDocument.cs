using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEquipCreateDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipCreateDocument");

		public override uint ID
		{
			get
			{
				return XEquipCreateDocument.uuID;
			}
		}

		public static XEquipCreateDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XEquipCreateDocument.uuID) as XEquipCreateDocument;
			}
		}

		// The item id of the coin that making equipment costs, from the config.
		public static int CoinId
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetInt("EquipCreateCoinId");
			}
		}

		// The main classes, 1 to RoleCount, that the class table has.
		public List<ProfSkillTable.RowData> GetMainProfList()
		{
			List<ProfSkillTable.RowData> list = new List<ProfSkillTable.RowData>();
			for (int i = 1; i <= XGame.RoleCount; i++)
			{
				ProfSkillTable.RowData row = this.GetMainProfByID(i);
				if (row != null)
				{
					list.Add(row);
				}
			}
			return list;
		}

		public ProfSkillTable.RowData GetMainProfByID(int profID)
		{
			return XSingleton<XProfessionSkillMgr>.singleton.GetByProfID(profID);
		}
	}
}
