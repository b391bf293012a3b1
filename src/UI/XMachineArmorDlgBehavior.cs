/*
 * Collects the machine armor dialog's widgets when the object wakes. These are its buttons, two
 * scrolled lists (machines and skills), an avatar sprite with its snapshot, tip labels and a
 * max-level marker. Three pools are built in the field initialisers from the XGameUI singleton's
 * UI tool. Awake then sets up each pool over a template child found in the prefab. All lookups use
 * fixed paths, so renaming a node in the prefab breaks the matching field.
 */
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class XMachineArmorDlgBehavior : DlgBehaviourBase
	{
		public Transform TipRoot;

		public IXUIButton CloseBtn;

		public IXUIButton HelpBtn;

		public IXUIButton ActiveBtn;

		public IXUIButton UpgradeBtn;

		public IXUIButton PlayedBtn;

		public IXUIButton CancelPlayBtn;

		public IXUIButton SkinBtn;

		public IXUIScrollView MachineScrollView;

		public IXUIWrapContent MachineWrapContent;

		public IXUIScrollView SkillsScrollView;

		public IXUIWrapContent SkillsWrapContent;

		public IXUISprite DummyRotateSprite;

		public IUIDummy SnapShot;

		public IXUILabel FightTip;

		public IXUILabel ActiveTip;

		public IXUILabel StyleTip;

		public GameObject ChipMaxLevelObj;

		/// <summary>
		/// The pools are built while the component is constructed, so XGameUI's singleton and its
		/// m_uiTool must already exist by then. Each pool gets its template later, in Awake.
		/// </summary>
		public XUIPool ActiveItemsPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool AttributeTplUp = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		public XUIPool AttributeTplDown = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private void Awake()
		{
			this.TipRoot = base.transform.Find("TipRoot");
			this.CloseBtn = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			this.HelpBtn = (base.transform.Find("Bg/Help").GetComponent("XUIButton") as IXUIButton);
			this.ActiveBtn = (base.transform.Find("Bg/Right/Active/ActiveBtn").GetComponent("XUIButton") as IXUIButton);
			this.UpgradeBtn = (base.transform.Find("Bg/Right/UpgradeBtn").GetComponent("XUIButton") as IXUIButton);
			this.PlayedBtn = (base.transform.Find("Bg/Right/PlayedBtn").GetComponent("XUIButton") as IXUIButton);
			this.CancelPlayBtn = (base.transform.Find("Bg/Right/CancelPlayBtn").GetComponent("XUIButton") as IXUIButton);
			this.SkinBtn = (base.transform.Find("Bg/Right/SkinBtn").GetComponent("XUIButton") as IXUIButton);
			this.MachineScrollView = (base.transform.Find("Bg/Machines").GetComponent("XUIScrollView") as IXUIScrollView);
			// Each wrap content is the WrapContent child of its scroll view, so a list and its
			// scrolling share one node.
			this.MachineWrapContent = (base.transform.Find("Bg/Machines/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent);
			this.SkillsScrollView = (base.transform.Find("Bg/Right/Skills").GetComponent("XUIScrollView") as IXUIScrollView);
			this.SkillsWrapContent = (base.transform.Find("Bg/Right/Skills/WrapContent").GetComponent("XUIWrapContent") as IXUIWrapContent);
			this.DummyRotateSprite = (base.transform.Find("Bg/Avatar").GetComponent("XUISprite") as IXUISprite);
			// The snapshot is a child of the avatar sprite and is found by its UIDummy component.
			this.SnapShot = (base.transform.Find("Bg/Avatar/Snapshot").GetComponent("UIDummy") as IUIDummy);
			this.FightTip = (base.transform.Find("Bg/Right/FightTip").GetComponent("XUILabel") as IXUILabel);
			this.ActiveTip = (base.transform.Find("Bg/Right/Active/ActiveTip").GetComponent("XUILabel") as IXUILabel);
			this.StyleTip = (base.transform.Find("Bg/Avatar/StyleTip").GetComponent("XUILabel") as IXUILabel);
			// Kept as a plain GameObject rather than as a widget.
			this.ChipMaxLevelObj = base.transform.Find("Bg/Right/ChipMaxLevel").gameObject;
			Transform items = base.transform.Find("Bg/Right/Active/Items");
			// The pool takes the Items node as its parent and that node's ItemTpl child as the
			// template it copies.
			this.ActiveItemsPool.SetupPool(items.gameObject, items.Find("ItemTpl").gameObject, 3u, false);
			Transform attrUp = base.transform.Find("Bg/Right/AttrUp");
			// AttrUp and AttrDown each get their own pool over their own AttrTpl, so the two
			// attribute lists are filled separately.
			this.AttributeTplUp.SetupPool(attrUp.gameObject, attrUp.Find("AttrTpl").gameObject, 4u, false);
			Transform attrDown = base.transform.Find("Bg/Right/AttrDown");
			this.AttributeTplDown.SetupPool(attrDown.gameObject, attrDown.Find("AttrTpl").gameObject, 4u, false);
		}
	}
}
