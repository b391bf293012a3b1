/*
 * Lists one armor's skins from XMachineArmorDocument. SetVisibleWithMechaID stores the armor ID
 * and level, shows the dialog and calls Refresh. Refresh rebuilds Skins and the pooled rows from
 * the document's skin list and each skin's active and selected state. Both row buttons carry the
 * skin ID, and a click sends an activate or choose operation for MechaID through the document.
 */
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The skins of one machine armor, each with whether it is active and chosen: a skin not had
	/// yet can be activated, one had and not worn can be chosen.
	/// </summary>
	internal class XMachineSkinView : DlgBase<XMachineSkinView, XMachineSkinViewBehavior>
	{
		/// <summary>
		/// One skin's table row, together with its state as read at the last Refresh.
		/// </summary>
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

		/// <summary>
		/// Rebuilt on every Refresh, in the order the document lists the skins.
		/// </summary>
		public List<SkinState> Skins { get; private set; } = new List<SkinState>();

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.CloseBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnClose));
		}

		public void SetVisibleWithMechaID(uint mechaID, uint level)
		{
			this.MechaID = mechaID;
			this.MechaLevel = level;
			// Refresh runs after the dialog is shown and uses the MechaID set just above.
			this.SetVisible(true, true);
			this.Refresh();
		}

		public void Refresh()
		{
			XMachineArmorDocument doc = XMachineArmorDocument.Doc;
			// Both the state list and the pooled rows are cleared first, so rows left over from
			// another armor or an earlier refresh never remain.
			this.Skins.Clear();
			base.uiBehaviour.SkinPool.ReturnAll(false);
			foreach (MechaSkin.RowData skin in doc.GetSkinListByMechaID(this.MechaID))
			{
				SkinState state = new SkinState
				{
					Skin = skin,
					Active = doc.SkinIsActived(this.MechaID, skin.SkinID),
					Selected = doc.SkinIsSelected(this.MechaID, skin.SkinID)
				};
				this.Skins.Add(state);
				// One pooled row is fetched per skin, so the number of rows shown equals
				// Skins.Count.
				this.DrawSkin(base.uiBehaviour.SkinPool.FetchGameObject(false).transform, state);
			}
		}

		private void DrawSkin(Transform row, SkinState state)
		{
			// A default skin is had without activating it.
			bool owned = state.Active || state.Skin.IsDefaultSkin != 0u;
			(row.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(state.Skin.SkinName);
			row.Find("Owned").gameObject.SetActive(owned);
			row.Find("Worn").gameObject.SetActive(state.Selected);
			IXUIButton activeBtn = row.Find("ActiveBtn").GetComponent("XUIButton") as IXUIButton;
			// Both buttons store the skin ID, and every row shares one handler for each button.
			activeBtn.ID = (ulong)state.Skin.SkinID;
			// Example: a default skin that was never activated still counts as owned, so its
			// activate button stays hidden.
			activeBtn.SetVisible(!owned);
			activeBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnActiveClicked));
			IXUIButton chooseBtn = row.Find("ChooseBtn").GetComponent("XUIButton") as IXUIButton;
			chooseBtn.ID = (ulong)state.Skin.SkinID;
			// Choose shows only for a skin that is owned but not worn, so a worn skin shows
			// neither button.
			chooseBtn.SetVisible(owned && !state.Selected);
			chooseBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnChooseClicked));
		}

		private bool OnActiveClicked(IXUIButton button)
		{
			// Only sends the request; the rows change on the next Refresh.
			XMachineArmorDocument.Doc.SendMechaOperation(this.MechaID, MechaOpType.MechaOpType_ActiveSkin, (uint)button.ID);
			return true;
		}

		private bool OnChooseClicked(IXUIButton button)
		{
			XMachineArmorDocument.Doc.SendMechaOperation(this.MechaID, MechaOpType.MechaOpType_ChooseSkin, (uint)button.ID);
			return true;
		}

		private bool OnClose(IXUIButton button)
		{
			this.SetVisible(false, true);
			return true;
		}
	}
}
