/*
 * Ties the hint dialog to XEventHintDocument. Init fetches the document and registers this view on
 * it, so the document can call back into RefreshInviteUI. OnShow draws the list already held and
 * then asks the server for fresh data. Each row stores its index in both buttons' IDs, and the
 * click handlers pass that index to the document's request methods.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The inbox of pending requests (friend applies, mentoring offers, team invites) kept by
	/// XEventHintDocument: one row each, with agree and refuse, and refuse all / ignore all below.
	/// </summary>
	internal class XEventHintView : DlgBase<XEventHintView, XEventHintViewBehaviour>
	{
		private XEventHintDocument _doc;

		public override string fileName
		{
			get { return "GameSystem/EventHintDlg"; }
		}

		protected override void Init()
		{
			base.Init();
			this._doc = XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID);
			// Registers this view with the document, which can then reach the public
			// RefreshInviteUI through it.
			this._doc.View = this;
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.BtnDeny.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRefuseAllClick));
			base.uiBehaviour.BtnIgnore.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnIgnoreAllClick));
			base.uiBehaviour.Close.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClick));
			base.uiBehaviour.WrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.OnItemUpdate));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Draws from the list held right now, so older entries stay on screen until ReqInfo's
			// reply changes the document's list.
			this.RefreshInviteUI();
			this._doc.ReqInfo();
		}

		public void RefreshInviteUI()
		{
			int count = this._doc.InviteList.Count;
			// Example: with 0 invites the hint shows and the list has no rows. With 3 invites the
			// hint hides and three rows are drawn.
			base.uiBehaviour.NoInvitation.gameObject.SetActive(count == 0);
			base.uiBehaviour.WrapContent.SetContentCount(count, false);
		}

		private void OnItemUpdate(Transform item, int index)
		{
			// The index is a position in InviteList, within the count last passed to
			// SetContentCount.
			InviteInfo info = this._doc.InviteList[index];
			(item.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(info.invitorName);
			IXUIButton agree = item.Find("BtnAgree").GetComponent("XUIButton") as IXUIButton;
			// The row's index is written into the button's ID, so one shared handler can tell
			// which invite was pressed. Rows are redrawn through this method, so the ID is
			// rewritten on every update.
			agree.ID = (ulong)index;
			agree.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnAgreeClick));
			IXUIButton refuse = item.Find("BtnRefuse").GetComponent("XUIButton") as IXUIButton;
			refuse.ID = (ulong)index;
			refuse.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRefuseClick));
		}

		private bool OnAgreeClick(IXUIButton button)
		{
			// Turns the ID back into the list index that OnItemUpdate stored.
			this._doc.ReqAgree((int)button.ID);
			return true;
		}

		private bool OnRefuseClick(IXUIButton button)
		{
			this._doc.ReqRefuse((int)button.ID);
			return true;
		}

		private bool OnRefuseAllClick(IXUIButton button)
		{
			this._doc.ReqRefuseAll();
			return true;
		}

		private bool OnIgnoreAllClick(IXUIButton button)
		{
			this._doc.ReqIgnoreAll();
			return true;
		}

		private void OnCloseClick(IXUISprite sprite)
		{
			this.SetVisible(false, true);
		}
	}
}
