/*
 * Binds the guild fishing dialog's widgets when it wakes. These are the close button, the
 * not-fishing frame with its start, level and invite buttons, the stock and member labels, and the
 * in-fishing frame with its auto tips, progress bar and red packet button. It also finds the buff
 * tip and its tween, and the roll wheel with its perfect and fail results. Finally it takes one
 * shortcut button for each system in m_SysGuild, found by the system's enum name, and maps each
 * system to its button for GetSysButton.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class GuildFishingBehaviour : DlgBehaviourBase
	{
		public IXUIButton m_Close;

		public IXUIButton m_StartFishingBtn;

		public IXUIButton m_FishLevelBtn;

		public IXUIButton m_InviteMembersBtn;

		public IXUIButton m_RedpackBtn;

		public IXUIProgress m_GuildAutoTimeProgress;

		public IXUILabel m_Tips;

		public IXUILabel m_GuildLevelNum;

		public IXUILabel m_StoshNum;

		public IXUILabel m_CurFishingMemberNumLb;

		public IXUILabel m_RareRateAdditionLb;

		public IXUISprite m_rollBtn;

		public IXUITweenTool m_TipTween;

		public IXUITweenTool m_rollTween;

		public IXUITweenTool m_rollPerfectFxTween;

		public IXUITweenTool m_rollFailFxTween;

		public GameObject m_Bg;

		public GameObject m_HighQualityFx;

		public GameObject m_LowQualityFx;

		public GameObject m_AutoFishingTips;

		public GameObject m_InFishingFrame;

		public GameObject m_NotFishingFrame;

		public GameObject m_NoStoshOnTop;

		public GameObject mSysGridHObj;

		public GameObject m_roll;

		public GameObject m_rollBarGo;

		public Transform m_rollFxRoot;

		public Transform m_rollFx;

		public Transform m_rollFailFx;

		public Transform m_FxFirework;

		// The guild systems that the dialog has a shortcut button for.
		public XSysDefine[] m_SysGuild = new XSysDefine[]
		{
			XSysDefine.XSys_GuildHall,
			XSysDefine.XSys_GuildRelax,
			XSysDefine.XSys_CrossGVG
		};

		/// <summary>
		/// Filled only by Awake, with one entry for each m_SysGuild system.
		/// </summary>
		private readonly Dictionary<XSysDefine, IXUIButton> m_SysButtons = new Dictionary<XSysDefine, IXUIButton>();

		private void Awake()
		{
			this.m_Bg = base.transform.Find("Bg").gameObject;
			this.m_Close = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			this.m_HighQualityFx = base.transform.Find("Bg/HighQualityFx").gameObject;
			this.m_LowQualityFx = base.transform.Find("Bg/LowQualityFx").gameObject;
			this.m_FxFirework = base.transform.Find("Bg/FxFirework");
			this.m_NotFishingFrame = base.transform.Find("Bg/NotFishing").gameObject;
			// The start, level and invite buttons sit under NotFishing, so they are shown only
			// while that frame is active.
			this.m_StartFishingBtn = (base.transform.Find("Bg/NotFishing/StartFishing").GetComponent("XUIButton") as IXUIButton);
			this.m_FishLevelBtn = (base.transform.Find("Bg/NotFishing/FishLevel").GetComponent("XUIButton") as IXUIButton);
			this.m_InviteMembersBtn = (base.transform.Find("Bg/NotFishing/Invite").GetComponent("XUIButton") as IXUIButton);
			this.m_GuildLevelNum = (base.transform.Find("Bg/NotFishing/FishLevel/Num").GetComponent("XUILabel") as IXUILabel);
			this.m_StoshNum = (base.transform.Find("Bg/Stosh/Num").GetComponent("XUILabel") as IXUILabel);
			this.m_NoStoshOnTop = base.transform.Find("Bg/Stosh/None").gameObject;
			this.m_CurFishingMemberNumLb = (base.transform.Find("Bg/Members/Num").GetComponent("XUILabel") as IXUILabel);
			this.m_RareRateAdditionLb = (base.transform.Find("Bg/Members/RareRate").GetComponent("XUILabel") as IXUILabel);
			// The auto tips, progress bar and shortcut grid, including the red packet button, sit
			// under InFishing and are shown only while it is active.
			this.m_InFishingFrame = base.transform.Find("Bg/InFishing").gameObject;
			this.m_AutoFishingTips = base.transform.Find("Bg/InFishing/AutoTips").gameObject;
			this.m_GuildAutoTimeProgress = (base.transform.Find("Bg/InFishing/Progress").GetComponent("XUIProgress") as IXUIProgress);
			this.mSysGridHObj = base.transform.Find("Bg/InFishing/SysGridH").gameObject;
			this.m_RedpackBtn = (base.transform.Find("Bg/InFishing/SysGridH/Redpack").GetComponent("XUIButton") as IXUIButton);
			// The buff tip's text label and the tween that plays it share the BuffTips node.
			this.m_Tips = (base.transform.Find("Bg/BuffTips/Text").GetComponent("XUILabel") as IXUILabel);
			this.m_TipTween = (base.transform.Find("Bg/BuffTips").GetComponent("XUIPlayTween") as IXUITweenTool);
			this.m_roll = base.transform.Find("Bg/Roll").gameObject;
			this.m_rollBarGo = base.transform.Find("Bg/Roll/Bar").gameObject;
			this.m_rollBtn = (base.transform.Find("Bg/Roll/Btn").GetComponent("XUISprite") as IXUISprite);
			this.m_rollTween = (base.transform.Find("Bg/Roll/Wheel").GetComponent("XUIPlayTween") as IXUITweenTool);
			// m_rollFx is the same Wheel transform that m_rollTween's tween sits on.
			this.m_rollFx = base.transform.Find("Bg/Roll/Wheel");
			this.m_rollFxRoot = base.transform.Find("Bg/Roll/Result");
			this.m_rollPerfectFxTween = (base.transform.Find("Bg/Roll/Result/Perfect").GetComponent("XUIPlayTween") as IXUITweenTool);
			// Fail keeps both its transform and its tween, while Perfect keeps only its tween.
			this.m_rollFailFx = base.transform.Find("Bg/Roll/Result/Fail");
			this.m_rollFailFxTween = (this.m_rollFailFx.GetComponent("XUIPlayTween") as IXUITweenTool);
			// Each m_SysGuild entry needs a child under Bg/SysGuild named exactly like the enum
			// member, such as Bg/SysGuild/XSys_GuildHall, because the path is built from
			// ToString().
			foreach (XSysDefine sys in this.m_SysGuild)
			{
				IXUIButton button = base.transform.Find("Bg/SysGuild/" + sys.ToString()).GetComponent("XUIButton") as IXUIButton;
				// The shortcuts share one click handler, which reads the system from the button ID.
				button.ID = (ulong)((long)sys);
				// Assignment through the indexer, rather than Add, means a system listed twice
				// keeps its last button instead of throwing.
				this.m_SysButtons[sys] = button;
			}
		}

		public IXUIButton GetSysButton(XSysDefine sys)
		{
			// Throws KeyNotFoundException for a system not in m_SysGuild, or when called before
			// Awake has run.
			return this.m_SysButtons[sys];
		}
	}
}
