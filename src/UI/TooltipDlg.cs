using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// An item's tooltip. Each of its frames (the main item's, and the compared item's beside it)
	/// shows the item drawn by its description's drawer, its name in its quality's colour, its power
	/// and its attributes.
	/// </summary>
	internal abstract class TooltipDlg<TDlgClass, TUIBehaviour> : DlgBase<TDlgClass, TUIBehaviour>, ITooltipDlg where TDlgClass : new() where TUIBehaviour : TooltipDlgBehaviour, new()
	{
		protected bool bShowButtons;

		protected uint profession;

		// The height of the frames set up so far in the tooltip being filled.
		protected int totalFrameHeight;

		public void ShowToolTip(XItem mainItem, XItem compareItem, bool bShowButtons, uint profession)
		{
			this.bShowButtons = bShowButtons;
			this.profession = profession;
			this.m_MainUID = mainItem.uid;
			this.m_CompareUID = compareItem == null ? 0UL : compareItem.uid;
			base.SetVisible(true, true);
			base.uiBehaviour.m_AttrFramePool.ReturnAll(false);
			this.SetupToolTip(base.uiBehaviour.m_MainToolTip, mainItem, compareItem, true);
			base.uiBehaviour.m_CompareToolTip.SetActive(compareItem != null);
			if (compareItem != null)
			{
				this.SetupToolTip(base.uiBehaviour.m_CompareToolTip, compareItem, mainItem, false);
				this._PlaceCompareWindow();
			}
		}

		// False when the tooltip was not showing.
		public virtual bool HideToolTip(bool forceHide = false)
		{
			if (!base.IsVisible())
			{
				return false;
			}
			base.SetVisible(false, true);
			base.uiBehaviour.m_AttrFramePool.ReturnAll(false);
			XSingleton<TooltipParam>.singleton.BodyBag = null;
			return true;
		}

		private void SetupToolTip(GameObject goToolTip, XItem item, XItem otherItem, bool bMain)
		{
			this.totalFrameHeight = 0;
			this.SetupTopFrame(goToolTip, item.itemConf, bMain, item, otherItem);
			this.SetupOtherFrame(goToolTip, item, otherItem, bMain);
			this.SetupToolTipButtons(goToolTip, item, bMain);
		}

		protected virtual void SetupTopFrame(GameObject goToolTip, ItemList.RowData data, bool bMain, XItem instanceData = null, XItem compareData = null)
		{
			Transform top = goToolTip.transform.Find("TopFrame");
			this.totalFrameHeight += (top.GetComponent("XUISprite") as IXUISprite).spriteHeight;
			XSingleton<XItemDrawerMgr>.singleton.DrawItem(top.Find("Item").gameObject, instanceData);
			string color = XSingleton<UiUtility>.singleton.GetItemQualityRGB(data.ItemQuality);
			(top.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(string.Format("[{0}]{1}[-]", color, XBagDocument.GetItemName(data.ItemID, this.profession)));
			top.Find("Bind").gameObject.SetActive(instanceData != null && instanceData.bBinding);
			this._SetupPPTFrame(goToolTip, data, bMain, instanceData, compareData);
		}

		// Without a power to show, the frame is hidden and its height taken off the total.
		protected virtual void _SetupPPTFrame(GameObject goToolTip, ItemList.RowData data, bool bMain, XItem instanceData = null, XItem compareData = null)
		{
			Transform transform = goToolTip.transform.Find("TopFrame/PPTFrame");
			string valueText = string.Empty;
			if (instanceData == null || this._GetPPT(instanceData, bMain, ref valueText) < 0)
			{
				this.totalFrameHeight -= (transform.GetComponent("XUISprite") as IXUISprite).spriteHeight;
				transform.gameObject.SetActive(false);
				return;
			}
			transform.gameObject.SetActive(true);
			(transform.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(valueText);
		}

		// The item's power for the attributes of its frame; -1 for an item that has none.
		protected virtual int _GetPPT(XItem item, bool bMain, ref string valueText)
		{
			if (!item.bHasPPT)
			{
				return -1;
			}
			XAttributes attributes = bMain ? XSingleton<TooltipParam>.singleton.mainAttributes : XSingleton<TooltipParam>.singleton.compareAttributes;
			valueText = item.ToPPTString(attributes);
			return (int)item.GetPPT(attributes);
		}

		protected virtual void SetupOtherFrame(GameObject goToolTip, XItem mainItem, XItem compareItem, bool bMain)
		{
			this.SetAllAttrFrames(goToolTip, mainItem as XAttrItem, compareItem as XAttrItem, bMain);
		}

		// An item with attributes of its own shows them in the basic attribute frame.
		protected virtual void SetAllAttrFrames(GameObject goToolTip, XAttrItem item, XAttrItem compareItem, bool bMain)
		{
			this.SetupBasicAttrFrame(goToolTip, item == null ? new List<XItemChangeAttr>() : item.BasicAttr(), bMain);
		}

		// Each attribute as its name and +value; the frame is hidden when there are none.
		protected void SetupBasicAttrFrame(GameObject goToolTip, IEnumerable<XItemChangeAttr> attrs, bool bMain)
		{
			GameObject frame = goToolTip.transform.Find("ScrollPanel/BasicAttr").gameObject;
			AttrFrameParam attrFrameParam = new AttrFrameParam();
			attrFrameParam.Title = XStringDefineProxy.GetString("TOOLTIP_BASIC_ATTR");
			foreach (XItemChangeAttr attr in attrs)
			{
				AttrParam item = default(AttrParam);
				item.Text = XAttributeCommon.GetAttrStr((int)attr.AttrID);
				item.Value = "+" + attr.AttrValue;
				attrFrameParam.AttrList.Add(item);
			}
			frame.SetActive(attrFrameParam.AttrList.Count > 0);
			if (attrFrameParam.AttrList.Count > 0)
			{
				this.totalFrameHeight += this.SetupAttrFrame(frame, attrFrameParam, bMain);
			}
		}

		// Fills the frame's title and its lines Attr0, Attr1…, hides lines left from a longer list,
		// and gives the frame's height.
		protected int SetupAttrFrame(GameObject frame, AttrFrameParam param, bool bMain)
		{
			(frame.transform.Find("Title").GetComponent("XUILabel") as IXUILabel).SetText(param.Title);
			for (int i = 0; i < param.AttrList.Count; i++)
			{
				Transform line = frame.transform.Find("Attr" + i);
				line.gameObject.SetActive(true);
				(line.Find("Text").GetComponent("XUILabel") as IXUILabel).SetText(param.AttrList[i].Text);
				(line.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(param.AttrList[i].Value);
				IXUISprite icon = line.Find("Icon").GetComponent("XUISprite") as IXUISprite;
				icon.SetVisible(param.AttrList[i].IsShowTipsIcon);
				if (param.AttrList[i].IsShowTipsIcon)
				{
					icon.SetSprite(param.AttrList[i].IconName);
				}
			}
			for (int i = 0; i < frame.transform.childCount; i++)
			{
				GameObject child = frame.transform.GetChild(i).gameObject;
				int index;
				if (child.name.StartsWith("Attr") && int.TryParse(child.name.Substring(4), out index) && index >= param.AttrList.Count)
				{
					child.SetActive(false);
				}
			}
			return (frame.GetComponent("XUISprite") as IXUISprite).spriteHeight;
		}

		// The uids of the items shown, that a button of the row acts on.
		protected ulong m_MainUID;

		protected ulong m_CompareUID;

		// The buttons a tooltip may show, by row; a row's column is the button Buttons/Button<column>.
		protected TooltipButtonOperateBase[,] m_OperateList = new TooltipButtonOperateBase[2, 4];

		// The gap between the main tooltip and the compared one beside it.
		protected virtual int compareWindowDistance
		{
			get
			{
				return 0;
			}
		}

		// The compared tooltip stands left of the main one, its width and the gap away.
		private void _PlaceCompareWindow()
		{
			Transform main = base.uiBehaviour.m_MainToolTip.transform;
			int width = (main.GetComponent("XUISprite") as IXUISprite).spriteWidth;
			base.uiBehaviour.m_CompareToolTip.transform.localPosition = main.localPosition - new Vector3((float)(width + this.compareWindowDistance), 0f, 0f);
		}

		// The button row starts hidden; a tooltip shows one row of it for the main item.
		protected virtual void SetupToolTipButtons(GameObject goToolTip, XItem item, bool bMain)
		{
			Transform buttons = goToolTip.transform.Find("Buttons");
			if (buttons == null)
			{
				return;
			}
			for (int i = 0; i < this.m_OperateList.GetLength(1); i++)
			{
				(buttons.Find("Button" + i).GetComponent("XUIButton") as IXUIButton).SetVisible(false);
			}
		}

		// Shows each button of the row that is visible for the item, with its text and red point;
		// a click acts on the items shown.
		protected void _SetupButtonVisiability(GameObject goToolTip, int row, XItem item)
		{
			Transform buttons = goToolTip.transform.Find("Buttons");
			for (int i = 0; i < this.m_OperateList.GetLength(1); i++)
			{
				TooltipButtonOperateBase operate = this.m_OperateList[row, i];
				IXUIButton button = buttons.Find("Button" + i).GetComponent("XUIButton") as IXUIButton;
				bool visible = operate != null && operate.IsButtonVisible(item);
				button.SetVisible(visible);
				if (!visible)
				{
					continue;
				}
				operate.Tooltip = this;
				(button.gameObject.transform.Find("Text").GetComponent("XUILabel") as IXUILabel).SetText(operate.GetButtonText());
				button.gameObject.transform.Find("RedPoint").gameObject.SetActive(operate.HasRedPoint(item));
				button.RegisterClickEventHandler(delegate(IXUIButton b)
				{
					operate.OnButtonClick(this.m_MainUID, this.m_CompareUID);
					return true;
				});
			}
		}

		// The level the item asks for, in the top frame's line given.
		protected void _SetupLevel(GameObject goToolTip, ItemList.RowData data, int index)
		{
			this._SetTopFrameLabel(goToolTip, index, XStringDefineProxy.GetString("ToolTipText_Level"), data.ReqLevel.ToString());
		}

		// The class the item is for (every class when it names none), in the top frame's line given.
		protected void _SetupProf(GameObject goToolTip, ItemList.RowData data, bool bMain, XItem instanceData, int index)
		{
			ProfSkillTable.RowData prof = data.Profession == 0 ? null : XEquipCreateDocument.Doc.GetMainProfByID(data.Profession);
			this._SetTopFrameLabel(goToolTip, index, XStringDefineProxy.GetString("ToolTipText_Prof"), prof == null ? XStringDefineProxy.GetString("ToolTipText_AllProf") : prof.ProfName);
		}

		// Line TopFrame/Label<index>: its title, and its value in its child Value.
		protected void _SetTopFrameLabel(GameObject goToolTip, int index, string title, string value)
		{
			Transform line = goToolTip.transform.Find("TopFrame/Label" + index);
			line.gameObject.SetActive(true);
			(line.GetComponent("XUILabel") as IXUILabel).SetText(title);
			(line.Find("Value").GetComponent("XUILabel") as IXUILabel).SetText(value);
		}

		// Places a frame below those set up so far (at the template's place when one is given, else
		// where it stands) and counts its height.
		protected void AppendFrame(GameObject frame, int height, Vector3? tplPos)
		{
			Vector3 pos = tplPos ?? frame.transform.localPosition;
			frame.transform.localPosition = new Vector3(pos.x, pos.y - (float)this.totalFrameHeight, pos.z);
			this.totalFrameHeight += height;
		}
	}
}
