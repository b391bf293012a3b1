using System.Collections.Generic;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The skins of one machine armor, each with whether it is active and chosen.
	/// </summary>
	internal class XMachineSkinView : DlgBase<XMachineSkinView, XMachineSkinViewBehavior>
	{
		public class SkinState
		{
			public MechaSkin.RowData Skin;
			public bool Active;
			public bool Selected;
		}

		public override string fileName
		{
			get
			{
				return "GameSystem/MachineArmor/MachineSkinView";
			}
		}

		public uint MechaID { get; private set; }

		public uint MechaLevel { get; private set; }

		public List<SkinState> Skins { get; private set; } = new List<SkinState>();

		public void SetVisibleWithMechaID(uint mechaID, uint level)
		{
			this.MechaID = mechaID;
			this.MechaLevel = level;
			this.SetVisible(true, true);
			this.Refresh();
		}

		public void Refresh()
		{
			XMachineArmorDocument doc = XMachineArmorDocument.Doc;
			this.Skins.Clear();
			foreach (MechaSkin.RowData skin in doc.GetSkinListByMechaID(this.MechaID))
			{
				this.Skins.Add(new SkinState
				{
					Skin = skin,
					Active = doc.SkinIsActived(this.MechaID, skin.SkinID),
					Selected = doc.SkinIsSelected(this.MechaID, skin.SkinID)
				});
			}
		}
	}
}
